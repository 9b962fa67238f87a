/*
 * Reads a level spreadsheet from csvFile when the component starts and fills static string lists,
 * one per column, so other scripts can read a level's settings by row index. Start parses the text
 * into LevelCSV.grid once. Then, for each heading, it looks up that heading's column number and
 * copies the column into a fresh list. Last, the time-limit column is rewritten in place from
 * decimal minutes to minutes:seconds text. The lists stay null until Start has run, and each run
 * of Start replaces them with new lists.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ProgressionHuntManagerR4 : MonoBehaviour {
	/// <summary>
	/// These lists are static, so every script shares one copy, and each holds one spreadsheet
	/// column indexed by level row.
	/// </summary>
	public static List<string> PlayerLocation;
	public static List<string> DeerBehaviour;
	public static List<string> DeerType;
	public static List<string> GamePlayTime;
	public static List<string> LevelTimeLimit;
	public static List<string> KillQuantity;
	public static List<string> KillType;
	public static List<string> EnergyNeeded;
	/// <summary>
	/// Scratch column index, reused by every lookup in Start.
	/// </summary>
	private  int colNum;
	public TextAsset csvFile;
	
	public static List<UnityEngine.Vector3> Treestand1Pos;
	public static List<UnityEngine.Vector3> Treestand2Pos;
	public static List<UnityEngine.Vector3> Treestand3Pos;
	public static List<UnityEngine.Vector3> Treestand4Pos;
	public static List<UnityEngine.Vector3> TreestandPos;
	
	public static List<UnityEngine.Vector3> Treestand1Rot;
	public static List<UnityEngine.Vector3> Treestand2Rot;
	public static List<UnityEngine.Vector3> Treestand3Rot;
	public static List<UnityEngine.Vector3> Treestand4Rot;
	public static List<UnityEngine.Vector3> TreestandRot;
	
	
	public static List<UnityEngine.Vector3> Treestand1PlayerPos;
	public static List<UnityEngine.Vector3> Treestand2PlayerPos;
	public static List<UnityEngine.Vector3> Treestand3PlayerPos;
	public static List<UnityEngine.Vector3> Treestand4PlayerPos;
	public static List<UnityEngine.Vector3> TreestandPlayerPos;
	
	
	public static List<string> ProgressionHuntReward_OBuck;
	public static List<string> ProgressionHuntReward_XP;
	
	// Recommended Equipment
	public static List<string> Prog_Hunt_Recommended_Bow;
	public static List<string> Prog_Hunt_Recommended_Arrow;
	public static List<string> Prog_Hunt_Recommended_Camo;
	public static List<string> Prog_Hunt_Recommended_Utility;

	
	void Start ()
	{
		// The shared grid is assigned first, so the LevelCSV lookups below run only once it holds
		// this file's data.
		LevelCSV.grid = CSVReader.SplitCsvGrid (csvFile.text);

		ProgressionHuntReward_OBuck = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("obucks reward");
		LevelCSV.CreateItemList(ProgressionHuntReward_OBuck, colNum);
		
		ProgressionHuntReward_XP = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("xp reward");
		LevelCSV.CreateItemList(ProgressionHuntReward_XP, colNum);
		
		
		PlayerLocation = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("player location");
		LevelCSV.CreateItemList(PlayerLocation, colNum);
		
		
		EnergyNeeded = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("energy used");
		LevelCSV.CreateItemList(EnergyNeeded, colNum);
		
		
		
		
		DeerBehaviour = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("deer activity");
		LevelCSV.CreateItemList(DeerBehaviour, colNum);
		
		DeerType = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("shorthand target type");
		LevelCSV.CreateItemList(DeerType, colNum);
		
		
		GamePlayTime = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("light conditions");
		LevelCSV.CreateItemList(GamePlayTime, colNum);	
		
		LevelTimeLimit = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("time limit");
		LevelCSV.CreateItemList(LevelTimeLimit, colNum);
		// This must run after the time-limit list is filled, because it rewrites those entries in
		// place.
		TimeLimitFormatter();
		
		
		KillQuantity = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("kill quantity");
		LevelCSV.CreateItemList(KillQuantity, colNum);
		
		KillType = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("kill type");
		LevelCSV.CreateItemList(KillType, colNum);
		
		// Recomended Equipment
		
		Prog_Hunt_Recommended_Bow = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("bow suggestion");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Bow, colNum);
		
		Prog_Hunt_Recommended_Arrow = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("arrow suggestions");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Arrow, colNum);
		
		Prog_Hunt_Recommended_Camo = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("camo suggestion");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Camo, colNum);
		
		Prog_Hunt_Recommended_Utility = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("utility suggestion");
		LevelCSV.CreateItemList(Prog_Hunt_Recommended_Utility, colNum);

	}
	
	/// <summary>
	/// Turns each decimal-minute entry into minutes:seconds text by splitting at the dot and
	/// multiplying the fraction by 60. For example, "2.5" gives the fraction "0.5", then 30
	/// seconds, and the entry becomes "2:30".
	/// </summary>
	void TimeLimitFormatter()
	{
		string timeLimit;
		string verifiedTime = string.Empty;
		float minutes;
		for(int i = 0; i < LevelTimeLimit.Count; i++){
			verifiedTime = string.Empty;
			timeLimit = LevelTimeLimit[i].Trim();
			string [] splitLevelTime = timeLimit.Split('.');
			// Only a value with a single dot yields a fraction. With no dot, verifiedTime stays
			// empty, TryParse fails and minutes is set to 0.
			if (splitLevelTime.Length == 2){
				verifiedTime = "0." + splitLevelTime[1];
			}
			
			float.TryParse(verifiedTime, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out minutes);
			minutes = Mathf.Round(60 * minutes);
			// The whole-minute part is kept as the text from before the dot.
			LevelTimeLimit[i] = splitLevelTime[0]+":"+minutes;
			// Pads seconds below ten to two digits, so "3" becomes "3:00" and "3.1" "3:06".
			if (minutes < 10){
				LevelTimeLimit[i] = splitLevelTime[0]+":0"+minutes;
			}
		}
	}
}
