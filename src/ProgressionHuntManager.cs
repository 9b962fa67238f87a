/*
 * Reads the level spreadsheet assigned as csvFile when the component starts, and exposes chosen
 * columns as static string lists that other scripts can read. Start first stores the parsed grid
 * in the shared LevelCSV.grid. For each column it then looks up the column number by header text
 * and fills a freshly created list from that column. Values stay as raw strings, and no number
 * parsing happens here. The static lists are null until Start has run, and they are replaced with
 * new lists each time a ProgressionHuntManager starts.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProgressionHuntManager : MonoBehaviour {

	public static List<string> PlayerLocation;
	public static List<string> DeerBehaviour;
	public static List<string> DeerType;
	public static List<string> GamePlayTime;
	public static List<string> LevelTimeLimit;
	public static List<string> KillQuantity;
	public static List<string> KillType;
	/// <summary>
	/// Scratch slot for the column number of the header being loaded. It is reused for every list,
	/// so after Start it holds the number found for "hunt suggestion 2".
	/// </summary>
	private int colNum;
	public TextAsset csvFile;

	//Vector3
	public static List<Vector3> Treestand1Pos;
	public static List<Vector3> Treestand2Pos;
	public static List<Vector3> Treestand3Pos;
	public static List<Vector3> Treestand4Pos;

	//Vector3 rotation
	public static List<Vector3> Treestand1Rot;
	public static List<Vector3> Treestand2Rot;
	public static List<Vector3> Treestand3Rot;
	public static List<Vector3> Treestand4Rot;

	//Vector3 player pos
	public static List<Vector3> Treestand1PlayerPos;
	public static List<Vector3> Treestand2PlayerPos;
	public static List<Vector3> Treestand3PlayerPos;
	public static List<Vector3> Treestand4PlayerPos;

	public static List<string> ProgressionHuntReward_OBuck,ProgressionHuntReward_XP;
	public static List<string> Prog_Hunt_Recommended_Bow;
	public static List<string> Prog_Hunt_Recommended_Arrow;
	
	// Use this for initialization
	private void Start () 
	{
		// The grid must be in LevelCSV.grid before any lookup below. The column searches and list
		// fills receive only a header or a column number, so they work from this shared grid.
		LevelCSV.grid = CSVReader.SplitCsvGrid(csvFile.text);
		
		//player location
		PlayerLocation = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("player location");
		LevelCSV.CreateItemList(PlayerLocation, colNum);


		//DeerBehaviour
		DeerBehaviour = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("deer activity");
		LevelCSV.CreateItemList(DeerBehaviour, colNum);


		DeerType = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("shorthand target type");
		LevelCSV.CreateItemList(DeerType, colNum);

		//GamePlayTime
		GamePlayTime = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("light conditions");
		LevelCSV.CreateItemList(GamePlayTime, colNum);


		LevelTimeLimit = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("time limit");
		LevelCSV.CreateItemList(LevelTimeLimit, colNum);



		//KillQuantity
		KillQuantity = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("kill quantity");
		LevelCSV.CreateItemList(KillQuantity, colNum);

		KillType = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("kill type");
		LevelCSV.CreateItemList(KillType, colNum);

		ProgressionHuntReward_OBuck = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("obucks reward");
		LevelCSV.CreateItemList(ProgressionHuntReward_OBuck, colNum);

		ProgressionHuntReward_XP = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("xp reward");
		LevelCSV.CreateItemList(ProgressionHuntReward_XP, colNum);


		
		Prog_Hunt_Recommended_Bow = new List<string>();
		// The suggestion columns are matched only by header text: "hunt suggestion 1" feeds the
		// bow list and "hunt suggestion 2" the arrow list, so swapping those headers in the sheet
		// swaps the suggestions.
		colNum = LevelCSV.FindColoumnNumber ("hunt suggestion 1");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Bow, colNum);
		
		Prog_Hunt_Recommended_Arrow = new List<string>();
		colNum = LevelCSV.FindColoumnNumber ("hunt suggestion 2");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Arrow, colNum);

	}



}
