/*
 * Static helpers over a shared grid, which must be assigned before either one is called.
 */
using UnityEngine;
using System.Collections.Generic;

public class LevelCSV : MonoBehaviour 
{
	public static string[,] grid;
	
	private int  colNumber;
	
	void Start () 
	{
	}
	
	public static void CreateItemList(List<string> ItemList, int coloumn_number)
	{
		for(int j = 1; j < grid.GetUpperBound(1) ; j++) //Rows, skipping the first row => 0, to show we are using the top row as headings
		{
			for(int i=0; i<grid.GetUpperBound(0); i++) //Colomns
			{
				if(i==coloumn_number) 
				{
					ItemList.Add(grid[i,j]);   // grid[i,j], i refers to colomns, j refers to rows
				}
			}
		}
	}
	
	
	/// <summary>
	/// Returns the last column whose header contains the text, so with headers "Name" and "Bow
	/// Name" a search for "Name" gives 1; with no match it returns 0.
	/// </summary>
	public static int FindColoumnNumber(string coloumnName)
	{
		int colomNumber = 0;
	
		for(int i=0; i<grid.GetUpperBound(0); i++) //Looping through the Colomns
		{
			if(grid[i,0].Contains(coloumnName))
			{
				colomNumber = i;
			}
		}
		return colomNumber;
	}
	
	void Update () 
	{
	
	}
}
