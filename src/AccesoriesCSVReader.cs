/*
 * Loads the accessory rows of a CSV sheet into Storage's description, cash and gold lists when the
 * object wakes. The rows are found first by scanning the category column for "accessories", which
 * gives a count and a first row. That pair then bounds three column copies.
 */
using UnityEngine;
using System.Collections.Generic;

public class AccesoriesCSVReader : MonoBehaviour {

public TextAsset csvFile;
string[,] grid;

private int[] item_index_count;

public int AcessoriesCount;
public int AcessoriesStartIndex;


	// Use this for initialization
	void Awake () {
		
		item_index_count = new int[2]; 
		grid = CSVReader.SplitCsvGrid(csvFile.text);
		
		// Element 0 is the number of matching rows and element 1 the first of them; with no match
		// both are 0 and the three lists stay empty.
		item_index_count = CountItemOfSameCategory("accessories");
		AcessoriesCount = item_index_count[0];
		AcessoriesStartIndex = item_index_count[1];
		
		Storage.AcessoriesDesc = new List<string>();
		CreateItemList(Storage.AcessoriesDesc, AcessoriesStartIndex, AcessoriesCount, 4);
		
		Storage.Acessories_Cash = new List<string>();
		CreateItemList(Storage.Acessories_Cash, AcessoriesStartIndex, AcessoriesCount, 6);
		
		Storage.Acessories_Gold = new List<string>();
		CreateItemList(Storage.Acessories_Gold, AcessoriesStartIndex, AcessoriesCount, 7);
	}
	
	
	/// <summary>
	/// Copies rows start_index through start_index + length - 1 from one column, so a category's
	/// rows must sit next to each other in the sheet.
	/// </summary>
	public void CreateItemList(List<string> ItemList, int start_index, int length, int coloumn_number)
	{
		for(int j = start_index; j < start_index + length ; j++)    //rows loop
		{
			for(int i=0; i<grid.GetUpperBound(0); i++)
			{
				if(i==coloumn_number)
				{
					ItemList.Add(grid[i,j]);
				}
			}
		}
	}
	

	public int [] CountItemOfSameCategory(string category)
	{
		int mesh_counter =0;
		
		int item_index= 0;
		

			for(int j = 1; j < grid.GetUpperBound(1) ; j++) //Looping through the Rows, skipping the first row for headings
			{
				for(int i=0; i<grid.GetUpperBound(0); i++) //Looping through the Colomns
				{
					if(i==1) // 1 refers to which colomn the "category" refers to in the excel sheet.
					{
						if(grid[i,j] == category)
						{
							if(mesh_counter == 0)
							{
								item_index = j;
							}
							mesh_counter = mesh_counter + 1;
						}
					}
				}
			}
		
		int [] returnVar; 
		returnVar = new int[2];
		returnVar[0] = mesh_counter;
		returnVar[1] = item_index;
		return returnVar;
	}
	
    
	
	// Update is called once per frame
	void Update () {
	
	}
}
