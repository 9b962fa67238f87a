/*
 * Loads a CSV shop table and copies chosen columns of each item category into the Storage lists.
 * Start parses the text once into grid. For each category it gets the count and first row from
 * CountItemOfSameCategory, then has CreateItemList append one column of those rows to each list. A
 * category's rows must be contiguous, since only count rows from the first match are read. The two
 * price variants add a level-based markup instead of copying cells as they are.
 */
using UnityEngine;
using System.Collections.Generic;

public class ListTest : MonoBehaviour {
	
	public TextAsset csvFile;
	/// <summary>
	/// Indexed [column, row]: every loop reads grid[j, i] with j compared against a column number.
	/// </summary>
	string[,] grid;

	int[] item_index_count;

	public int ArrowCount;
	public int ArrowStartIndex;
	
	public int QuiverCount;
	public int QuiverStartIndex;
	
	public int SightCount;
	public int SightStartIndex;
	
	public int StabilizerCount;
	public int StabilizerStartIndex;
	
	public int OpticsCount;
	public int OpticsStartIndex;

	public int AcessoriesCount;
	public int AcessoriesStartIndex;
	
	
	void Start()
	{
		item_index_count = new int[2];
		// Must run before any counting or list call, since they all read grid.
		grid 		= CSVReader.SplitCsvGrid(csvFile.text);
		item_index_count	= CountItemOfSameCategory("optics");
		OpticsCount 		= item_index_count[0];
		OpticsStartIndex	= item_index_count[1];
		// Each list is replaced before filling because CreateItemList only appends. Every category
		// uses the same columns: 3 name, 4 description, 5 required level, 6 cash price, 7 gold
		// price.
		Storage.OpticsDesc  			= new List<string>();
		CreateItemList(Storage.OpticsDesc	,OpticsStartIndex		,OpticsCount		,4);
		Storage.OpticsPrice_Cash  			= new List<string>();
		CreateItemList(Storage.OpticsPrice_Cash	,OpticsStartIndex		,OpticsCount		,6);
		Storage.OpticsPrice_Gold  			= new List<string>();
		CreateItemList(Storage.OpticsPrice_Gold	,OpticsStartIndex		,OpticsCount		,7);
		
		item_index_count	= CountItemOfSameCategory("arrow");
		ArrowCount 			= item_index_count[0];
		ArrowStartIndex		= item_index_count[1];
		Storage.ArrowID  				= new List<string>();
		// Column 24 is read only for arrows, and a cell is added only if grid.GetUpperBound(0) is
		// above 24.
		CreateItemList(Storage.ArrowID		,ArrowStartIndex		,ArrowCount	,24);
		Storage.ArrowName  				= new List<string>();
		CreateItemList(Storage.ArrowName	,ArrowStartIndex		,ArrowCount	,3);
		
		Storage.ArrowPrice_Cash  		= new List<string>();
		CreateItemList(Storage.ArrowPrice_Cash	,ArrowStartIndex	,ArrowCount	,6);
		Storage.ArrowPrice_Gold  		= new List<string>();
		CreateItemList(Storage.ArrowPrice_Gold	,ArrowStartIndex	,ArrowCount	,7);
		Storage.Arrow_ReqLevel  	= new List<string>();
		CreateItemList(Storage.Arrow_ReqLevel	,ArrowStartIndex	,ArrowCount	,5);
		Storage.Arrow_wt  	= new List<string>();
		CreateItemList(Storage.Arrow_wt	,ArrowStartIndex	,ArrowCount	,8);
		Storage.Arrow_breakPt 	= new List<string>();
		CreateItemList(Storage.Arrow_breakPt	,ArrowStartIndex	,ArrowCount	,9);
		Storage.ArrowDesc  			= new List<string>();
		CreateItemList(Storage.ArrowDesc	,ArrowStartIndex		,ArrowCount	,4);
		
		item_index_count	= CountItemOfSameCategory("quiver");
		QuiverCount 		= item_index_count[0];
		QuiverStartIndex	= item_index_count[1];
		Storage.QuiverName  			= new List<string>();
		CreateItemList(Storage.QuiverName		,QuiverStartIndex		,QuiverCount	,3);
		
		Storage.QuiverPrice_Cash  		= new List<string>();
		CreateItemList(Storage.QuiverPrice_Cash	,QuiverStartIndex		,QuiverCount	,6);
		Storage.QuiverPrice_Gold  		= new List<string>();
		CreateItemList(Storage.QuiverPrice_Gold	,QuiverStartIndex		,QuiverCount	,7);
		Storage.Quiver_ReqLevel 	= new List<string>();
		CreateItemList(Storage.Quiver_ReqLevel	,QuiverStartIndex		,QuiverCount	,5);
		Storage.QuiverDesc  		= new List<string>();
		CreateItemList(Storage.QuiverDesc	,QuiverStartIndex	,QuiverCount		,4);
		
		item_index_count	= CountItemOfSameCategory("sight");
		SightCount 			= item_index_count[0];
		SightStartIndex		= item_index_count[1];
		Storage.SightName  				= new List<string>();
		CreateItemList(Storage.SightName	,SightStartIndex		,SightCount	,3);
		
		Storage.SightPrice_Cash  	= new List<string>();
		CreateItemList(Storage.SightPrice_Cash	,SightStartIndex		,SightCount	,6);
		Storage.SightPrice_Gold  	= new List<string>();
		CreateItemList(Storage.SightPrice_Gold	,SightStartIndex		,SightCount	,7);
		Storage.Sight_ReqLevel 		= new List<string>();
		CreateItemList(Storage.Sight_ReqLevel	,SightStartIndex		,SightCount	,5);
		Storage.SightDesc  			= new List<string>();
		CreateItemList(Storage.SightDesc	,SightStartIndex	,SightCount		,4);
		
		
		item_index_count	= CountItemOfSameCategory("stabilizer");
		StabilizerCount 	= item_index_count[0];
		StabilizerStartIndex= item_index_count[1];
		Storage.StabilizerName  		= new List<string>();
		CreateItemList(Storage.StabilizerName	,StabilizerStartIndex		,StabilizerCount	,3);
		
		Storage.StabilizerPrice_Cash  		= new List<string>();
		CreateItemList(Storage.StabilizerPrice_Cash	,StabilizerStartIndex		,StabilizerCount	,6);
		Storage.StabilizerPrice_Gold  		= new List<string>();
		CreateItemList(Storage.StabilizerPrice_Gold	,StabilizerStartIndex		,StabilizerCount	,7);
		Storage.Stabilizer_ReqLevel 		= new List<string>();
		CreateItemList(Storage.Stabilizer_ReqLevel	,StabilizerStartIndex		,StabilizerCount	,5);
		Storage.StabilizerDesc  			= new List<string>();
		CreateItemList(Storage.StabilizerDesc	,StabilizerStartIndex	,StabilizerCount		,4);
	}

	/// <summary>
	/// Works like CreateItemList, but once BowHunterMemory.GetProgressionhuntNumberR3() is at least
	/// 1, each cell gains (XPLevelManager.level - 1) × 50. For example, 200 at level 3 becomes 300.
	/// Cells reading "na" are kept as they are.
	/// </summary>
	public void CreateItemListArrowPrice (List<string> ItemList ,int start_index ,int length ,int coloumn_number){
		
		for (int i=start_index; i<start_index+length; i++){
			for (int j=0; j<grid.GetUpperBound(0); j++){
				if (j==coloumn_number){
					if(BowHunterMemory.GetProgressionhuntNumberR3() >= 1){
						if (grid[j,i]!="na"){
							ItemList.Add((int.Parse(grid[j,i])+((XPLevelManager.level-1)*50)).ToString());
						}
						else{
							ItemList.Add(grid[j,i]);
						}
					}
					else{
						ItemList.Add(grid[j,i]);
					}
				}
			}
		}
	}
	
	/// <summary>
	/// Adds (level - 1) × 5, so 20 at level 3 becomes 30. When the progression check passes, every
	/// cell read must parse as an integer, or int.Parse throws.
	/// </summary>
	public void CreateItemListArrowGoldPrice (List<string> ItemList ,int start_index ,int length ,int coloumn_number){
		
		for (int i=start_index; i<start_index+length; i++){
			for (int j=0; j<grid.GetUpperBound(0); j++){
				if (j==coloumn_number){
					if(BowHunterMemory.GetProgressionhuntNumberR3() >= 1){
						ItemList.Add((int.Parse(grid[j,i])+((XPLevelManager.level-1)*5)).ToString());
					}
					else{
						ItemList.Add(grid[j,i]);
					}
				}
			}
		}
	}
	

	/// <summary>
	/// Appends, in row order, the cell at coloumn_number for rows start_index to start_index +
	/// length - 1, so each row adds at most one entry. A length of 0, or a column at or above
	/// grid.GetUpperBound(0), adds nothing.
	/// </summary>
	public void CreateItemList (List<string> ItemList ,int start_index ,int length ,int coloumn_number){
		
		for (int i=start_index; i<start_index+length; i++){

			for (int j=0; j<grid.GetUpperBound(0); j++){
				
				if (j==coloumn_number){
					
					ItemList.Add(grid[j,i]);

				}
			}
		}
	}
	
	/// <summary>
	/// Returns {rows whose column 1 exactly equals category, first such row}, scanning from row 1
	/// up to but not including grid.GetUpperBound(1). For example, a match in rows 4, 5 and 6 gives
	/// {3, 4}, and no match gives {0, 0}.
	/// </summary>
	public int[] CountItemOfSameCategory (string category){
		int count = 0;
		int startindex = 0;
		int[] Items = new int[2];
		for (int i=1; i<grid.GetUpperBound(1); i++){
			for (int j=0; j<grid.GetUpperBound(0); j++){
				if (j==1 && grid[j,i]==category){
					if (count==0){
						startindex = i;
					}
					count ++;
				}
			}
		}
		Items[0] = count;
		Items[1] = startindex;
		return Items;
	}

	void Update () {
	}	
}
