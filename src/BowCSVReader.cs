/*
 * Fills Storage's bow lists on Start, one list per sheet column, each holding that column's value
 * for every data row in sheet order, so index k in every list describes the same bow.
 */
using UnityEngine;
using System.Collections.Generic;

public class BowCSVReader : MonoBehaviour {

	public TextAsset csvFile;
	string[,] grid;
	public static List<string> BowFPS;

	
	// Use this for initialization
	void Start () {
		
		grid = CSVReader.SplitCsvGrid(csvFile.text);
		
		Storage.BowFPS = new List<string>();
		CreateItemList(Storage.BowFPS, 7);
		
		Storage.DrawWeight = new List<string>();
		CreateItemList(Storage.DrawWeight, 8);
		
		Storage.HitPower = new List<string>();
		CreateItemList(Storage.HitPower, 9);
		
		Storage.BowRange  = new List<string>();
		CreateItemList(Storage.BowRange , 11);
		
		Storage.BowDesc  = new List<string>();
		CreateItemList(Storage.BowDesc , 6);
		
		Storage.BowName  = new List<string>();
		CreateItemList(Storage.BowName , 5);
		
		Storage.BowID  = new List<string>();
		CreateItemList(Storage.BowID ,14);
		
		Storage.BowPrice_Cash = new List<string>();
		CreateItemList(Storage.BowPrice_Cash ,3);
		
		Storage.BowPrice_Gold= new List<string>();
		CreateItemList(Storage.BowPrice_Gold,4);
		
	}
	
	public void CreateItemList(List<string> ItemList, int coloumn_number)
	{
		// Row 0 holds headings and is skipped; the loop stops before the grid's last row index.
		for(int j = 1; j < grid.GetUpperBound(1) ; j++)    //rows loop,
		{
			for(int i=0; i<grid.GetUpperBound(0); i++)    //colomns loop,
			{
				// Only the requested column is added, so each row adds one cell, and none when the
				// column is not below the grid's upper bound in dimension 0.
				if(i==coloumn_number) 
				{
					ItemList.Add(grid[i,j]);   // grid[i,j], i refers to colomns, j refers to rows
				}
			}
		}
	}
}
