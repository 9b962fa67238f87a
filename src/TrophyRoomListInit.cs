/*
 * Parses a CSV asset on Start and copies chosen columns into static lists of bow, arrow and sight
 * names and IDs for other scripts to read.
 */
using UnityEngine;
using System.Collections.Generic;

public class TrophyRoomListInit : MonoBehaviour {

	public TextAsset csvFile;
	private string[,] grid;
	public static List<string> BowID;
	public static List<string> BowName;
	public static List<string> ArrowID;
	public static List<string> ArrowName;
	public static List<string> SightID;
	public static List<string> SightName;
	// Use this for initialization
	void Start () 
	{
		grid = CSVReader.SplitCsvGrid(csvFile.text);
		BowID = new List<string>();
		CreateItemList(BowID,1);
		
		BowName = new List<string>();
		CreateItemList(BowName,0);
		
		ArrowID= new List<string>();
		CreateItemList(ArrowID,3);
		
		ArrowName= new List<string>();
		CreateItemList(ArrowName,2);
		
		SightName = new List<string>();
		CreateItemList(SightName,4);
		
		SightID= new List<string>();
		CreateItemList(SightID,5);
		
		
	}
	
	 public void CreateItemList(List<string> ItemList , int coloumn_number)
	{
		// grid is indexed [column, row], and row 0 is skipped. The lists therefore start at the
		// second row, in row order, so the same position in different lists comes from the same
		// CSV row.
		for (int i = 1; i < grid.GetUpperBound(1); i++) 
		{
			for( int j = 0; j < grid.GetUpperBound(0); j ++)
			{
				if ( j == coloumn_number)
				{
					ItemList.Add( grid[j, i]);
				}
			}
			
		}
	}
}
