// The region-3 twin of ProgressionHuntManagerR4, same lists and same parsing of its own CSV.
/*
 * Start parses csvFile into LevelCSV.grid, then copies each named column into a fresh static list
 * indexed by hunt row, and rewrites the time limits from decimal minutes to minutes:seconds text.
 * The tree stand lists are filled by TreeStandInfoR3.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

public class ProgressionHuntManagerR3 : MonoBehaviour {

	/// <summary>
	/// Static so other scripts can read them without a reference to this component. Each holds one
	/// column's cells in row order and stays null until Start runs.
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
	/// A scratch slot reused for every column lookup, so it only ever holds the index of the last
	/// header looked up.
	/// </summary>
	private  int colNum;
	public TextAsset csvFile;

	public static List<UnityEngine.Vector3> TreestandPos;
	public static List<UnityEngine.Vector3> TreestandRot;
	public static List<UnityEngine.Vector3> TreestandPlayerPos;

	public static List<string> ProgressionHuntReward_OBuck;
	public static List<string> ProgressionHuntReward_XP;

	// Recommended Equipment
	public static List<string> Prog_Hunt_Recommended_Bow;
	public static List<string> Prog_Hunt_Recommended_Arrow;
	public static List<string> Prog_Hunt_Recommended_Camo;
	public static List<string> Prog_Hunt_Recommended_Utility;

	/// <summary>
	/// Every list is replaced by a new one on each Start, so a reloaded scene overwrites what
	/// readers see instead of appending to the old lists.
	/// </summary>
	void Start ()
	{
		// The grid is parsed first because each FindColoumnNumber and CreateItemList call below is
		// given only a header name or a column number, never the CSV text.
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
		// EnergyNeeded is filled from the "energy used" header.
		colNum = LevelCSV.FindColoumnNumber("energy used");
		LevelCSV.CreateItemList(EnergyNeeded, colNum);

		DeerBehaviour = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("deer activity");
		LevelCSV.CreateItemList(DeerBehaviour, colNum);

		DeerType = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("shorthand target type");
		LevelCSV.CreateItemList(DeerType, colNum);

		GamePlayTime = new List<string>();
		// GamePlayTime is filled from the "light conditions" header.
		colNum = LevelCSV.FindColoumnNumber("light conditions");
		LevelCSV.CreateItemList(GamePlayTime, colNum);

		LevelTimeLimit = new List<string>();
		colNum = LevelCSV.FindColoumnNumber("time limit");
		LevelCSV.CreateItemList(LevelTimeLimit, colNum);
		// Runs right after its column is copied and rewrites those cells in place, so readers only
		// ever see the minutes:seconds form.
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
	/// Decimal minutes to minutes:seconds text, as ProgressionHuntManagerR4 does: "2.5" becomes
	/// "2:30" and "3" becomes "3:00".
	/// </summary>
	void TimeLimitFormatter()
	{
		string timeLimit;
		string verifiedTime = string.Empty;
		float minutes;
		for(int i = 0; i < LevelTimeLimit.Count; i++){
			// Cleared for every row, so a whole-number row does not reuse the previous row's
			// fraction.
			verifiedTime = string.Empty;
			timeLimit = LevelTimeLimit[i].Trim();
			// The part before the dot becomes the minutes text unchanged. Only a value with
			// exactly one dot gives a fraction to convert.
			string [] splitLevelTime = timeLimit.Split('.');
			if (splitLevelTime.Length == 2){
				verifiedTime = "0." + splitLevelTime[1];
			}

			// Invariant culture reads the dot as the decimal point whatever the device's locale.
			// With no fraction the text is empty, the parse fails and minutes is left at 0, which
			// later prints as ":00".
			float.TryParse(verifiedTime, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out minutes);
			// Turns the fraction of a minute into whole seconds: "1.05" gives 0.05 × 60 = 3.
			minutes = Mathf.Round(60 * minutes);
			LevelTimeLimit[i] = splitLevelTime[0]+":"+minutes;
			// Pads single-digit seconds with a zero, so 3 seconds prints as "1:03" rather than
			// "1:3".
			if (minutes < 10){
				LevelTimeLimit[i] = splitLevelTime[0]+":0"+minutes;
			}
		}
	}
}
