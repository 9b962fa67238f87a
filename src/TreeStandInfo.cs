/*
 * Loads placements for four tree stands from a CSV asset into ProgressionHuntManager's static
 * lists. Start parses the text into a grid, then MakeTreestandList reads five rows per stand.
 * Columns 2 to 4 give the stand position, column 5 a yaw angle, and columns 6 to 8 the player
 * position. createTempList fills three shared scratch lists, one column each, which CreateVector
 * zips into vectors, so each list must be used before the next call refills it.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class TreeStandInfo : MonoBehaviour
{
	public TextAsset csvFile;
	/// <summary>
	/// Indexed as [column, row] and set only in Start, so calling the public methods earlier fails
	/// on a null grid.
	/// </summary>
	string[,] grid;
	List<string> temp;
	List<string> temp1;
	List<string> temp2;

	public void createTempList(int i, int j, int k)
	{
		temp = new List<string> ();
		CreateItemList (temp, i, j, k);
		
		temp1 = new List<string> ();
		CreateItemList (temp1, i + 1, j, k);
		
		temp2 = new List<string> ();
		CreateItemList (temp2, i + 2, j, k);
	}

	void Awake ()
	{
	}

	void Start ()
	{

		grid = CSVReader.SplitCsvGrid (csvFile.text);
		MakeTreestandList ();
	}

	public void MakeTreestandList ()
	{

		// The end index is exclusive, so rows 1 to 5 belong to stand 1, rows 6 to 10 to stand 2
		// and so on, and row 0 is skipped.
		createTempList (2, 1, 6);
		ProgressionHuntManager.Treestand1Pos = new List<Vector3> ();
		ProgressionHuntManager.Treestand1Pos = CreateVector (temp, temp1, temp2);
		// Only temp is refilled here. temp1 and temp2 still hold position columns, which the
		// one-list CreateVector ignores.
		temp = new List<string> ();
		CreateItemList (temp, 5, 1, 6);
		ProgressionHuntManager.Treestand1Rot = new List<Vector3> ();
		ProgressionHuntManager.Treestand1Rot = CreateVector (temp);
		
		createTempList (6, 1, 6);
		ProgressionHuntManager.Treestand1PlayerPos = new List<Vector3> ();
		ProgressionHuntManager.Treestand1PlayerPos = CreateVector (temp, temp1, temp2);
		
		createTempList (2, 6, 11);
		ProgressionHuntManager.Treestand2Pos = new List<Vector3> ();
		ProgressionHuntManager.Treestand2Pos = CreateVector (temp, temp1, temp2);
		temp = new List<string> ();
		CreateItemList (temp, 5, 6, 11);
		ProgressionHuntManager.Treestand2Rot = new List<Vector3> ();
		ProgressionHuntManager.Treestand2Rot = CreateVector (temp);
		
		createTempList (6, 6, 11);
		ProgressionHuntManager.Treestand2PlayerPos = new List<Vector3> ();
		ProgressionHuntManager.Treestand2PlayerPos = CreateVector (temp, temp1, temp2);
		
		createTempList (2, 11, 16);
		ProgressionHuntManager.Treestand3Pos = new List<Vector3> ();
		ProgressionHuntManager.Treestand3Pos = CreateVector (temp, temp1, temp2);
		temp = new List<string> ();
		CreateItemList (temp, 5, 11, 16);
		ProgressionHuntManager.Treestand3Rot = new List<Vector3> ();
		ProgressionHuntManager.Treestand3Rot = CreateVector (temp);
		
		createTempList (6, 11, 16);
		ProgressionHuntManager.Treestand3PlayerPos = new List<Vector3> ();
		ProgressionHuntManager.Treestand3PlayerPos = CreateVector (temp, temp1, temp2);
		
		createTempList (2, 16, 21);
		ProgressionHuntManager.Treestand4Pos = new List<Vector3> ();
		ProgressionHuntManager.Treestand4Pos = CreateVector (temp, temp1, temp2);
		temp = new List<string> ();
		CreateItemList (temp, 5, 16, 21);
		ProgressionHuntManager.Treestand4Rot = new List<Vector3> ();
		ProgressionHuntManager.Treestand4Rot = CreateVector (temp);
		
		createTempList (6, 16, 21);
		ProgressionHuntManager.Treestand4PlayerPos = new List<Vector3> ();
		ProgressionHuntManager.Treestand4PlayerPos = CreateVector (temp, temp1, temp2);
		
	}

	/// <summary>
	/// Builds one vector per entry of s1 from the same position in all three lists, so s2 and s3
	/// must be at least as long. InvariantCulture makes a period the decimal separator on any
	/// device locale, and a non-numeric cell throws.
	/// </summary>
	public List<Vector3> CreateVector (List<string> s1, List<string> s2, List<string> s3)
	{
		List<Vector3> tempList = new List<Vector3> ();
		for (int i = 0; i < s1.Count; i++) {
			Vector3 vec = new Vector3 (float.Parse (s1 [i], CultureInfo.InvariantCulture), float.Parse (s2 [i], CultureInfo.InvariantCulture), float.Parse (s3 [i], CultureInfo.InvariantCulture));
			tempList.Add (vec);
		}
		return tempList;
	}

	/// <summary>
	/// Treats each value as a rotation about Y only, so "90" becomes (0, 90, 0).
	/// </summary>
	public List<Vector3> CreateVector (List<string> s1)
	{
		List<Vector3> tempList = new List<Vector3> ();
		for (int i = 0; i < s1.Count; i++) {
			Vector3 vec = new Vector3 (0, float.Parse (s1 [i], CultureInfo.InvariantCulture), 0);
			tempList.Add (vec);
		}
		return tempList;
	}

	public void CreateItemList (List<string> ItemList, int coloumn_number, int startIndex, int endIndex)
	{
		
		
		for (int x=startIndex; x<endIndex; x++) {
			// Only the cell where y equals the column is taken, so this adds grid[column, x] for
			// each row. A column at or past the upper bound of dimension 0 adds nothing.
			for (int y = 0; y < grid.GetUpperBound (0); y++) {
				if (y == coloumn_number) {
					ItemList.Add (grid [y, x]);
				}
			}
		}
		
	}
	
	void Update ()
	{
	}
}
