/*
 * Loads one tree-stand table from a CSV asset into ProgressionHuntManagerR3's static lists. It
 * uses the same column layout as TreeStandInfo: columns 2 to 4 for stand position, 5 for yaw and 6
 * to 8 for player position. It reads a single block covering the data rows, so the list lengths
 * follow the file.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class TreeStandInfoR3 : MonoBehaviour {

	public TextAsset csvFile;
	/// <summary>
	/// Indexed as [column, row] and set only in Start, before MakeTreestandList reads it.
	/// </summary>
	string[,] grid;
	List<string> temp;
	List<string> temp1;
	List<string> temp2;

	public void createTempList(int i, int j, int k)
	{
		temp = new List<string>();
		CreateItemList(temp, i, j, k);
		
		temp1 = new List<string>();
		CreateItemList(temp1, i + 1, j, k);
		
		temp2 = new List<string>();
		CreateItemList(temp2, i + 2, j, k);
	}
	void Awake()
	{
	}
	
	void Start()
	{
		
		grid = CSVReader.SplitCsvGrid(csvFile.text);
		MakeTreestandList();
	}
	
	public void MakeTreestandList()
	{

		// Every row after the headings is read, up to the file's last line (the grid has one more, empty, row).
		createTempList(2, 1, grid.GetUpperBound(1));
		ProgressionHuntManagerR3.TreestandPos = new List<Vector3>();
		ProgressionHuntManagerR3.TreestandPos = CreateVector(temp, temp1, temp2);
		// Only temp is refilled here. temp1 and temp2 still hold the position columns, which the
		// one-list CreateVector ignores.
		temp = new List<string>();
		CreateItemList(temp, 5, 1, grid.GetUpperBound(1));
		ProgressionHuntManagerR3.TreestandRot = new List<Vector3>();
		ProgressionHuntManagerR3.TreestandRot = CreateVector(temp);

		createTempList(6, 1, grid.GetUpperBound(1));
		ProgressionHuntManagerR3.TreestandPlayerPos = new List<Vector3>();
		ProgressionHuntManagerR3.TreestandPlayerPos = CreateVector(temp, temp1, temp2);
	
	}

	public List<Vector3> CreateVector(List<string> s1, List<string> s2, List<string> s3)
	{
		List<Vector3> tempList = new List<Vector3>();
		for (int i = 0; i < s1.Count; i++)
		{
			// s2 and s3 must be at least as long as s1. InvariantCulture fixes the period as the
			// decimal separator, and a non-numeric cell throws.
			Vector3 vec = new Vector3(float.Parse(s1[i], CultureInfo.InvariantCulture), float.Parse(s2[i], CultureInfo.InvariantCulture), float.Parse(s3[i], CultureInfo.InvariantCulture));
			tempList.Add(vec);
		}
		return tempList;
	}
	
	public List<Vector3> CreateVector(List<string> s1)
	{
		List<Vector3> tempList = new List<Vector3>();
		for (int i = 0; i < s1.Count; i++)
		{
			Vector3 vec = new Vector3(0, float.Parse(s1[i], CultureInfo.InvariantCulture), 0);
			tempList.Add(vec);
		}
		return tempList;
	}
	
	public void CreateItemList(List<string> ItemList, int coloumn_number, int startIndex, int endIndex)
	{
		
		
		for (int x=startIndex; x<endIndex; x++)
		{
			// This picks grid[column, x] for each row, and a column at or past the upper bound of
			// dimension 0 adds nothing.
			for (int y=0; y<grid.GetUpperBound(0); y++)
			{
				if(y == coloumn_number)
				{
					ItemList.Add(grid[y,x]);
				}
			}
		}
		
	}
	
	void Update()
	{
	}
}
