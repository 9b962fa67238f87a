/*
 * Turns one hunt sheet into static string lists, one per column, split into three row bands: rows
 * 1 to 40 for progression hunts, 41 to 55 for cash hunts and 56 to 59 for invitational hunts.
 * Start parses the text and copies each band's columns with CreateItemList. It rewrites the two
 * time-limit lists in place right after they are filled, and ends by taking the last character of
 * column 34 for each band's alertness list. Because the lists are static, every reader sees the
 * results of the last instance's Start, and they are null until a Start has run.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class HuntListStringCSVR3 : MonoBehaviour {
	
  	public TextAsset csvFile;
  	/// <summary>
  	/// Parsed cells indexed [column, row], with row 0 as the header row.
  	/// </summary>
  	public string[,] grid;
	
	/// <summary>
	/// Progression lists cover rows 1 to 40, so index 0 is sheet row 1 and each list has 40
	/// entries.
	/// </summary>
	public static List <string> LevelObjective;
	public static List <string> ProgressionHuntLevelName;
	public static List <string> ProgressionHuntDesc;
	public static List <string> ProgressionHuntDifficulty;
	
	/// <summary>
	/// Cash-hunt lists cover rows 41 to 55, fifteen entries each, and share one index per hunt.
	/// </summary>
	public static List <string> CashHuntCashTime;
	public static List <string> CashHuntMoney; 
	public static List <string> CashHuntDeerBehaviour; 
	public static List <string> CashHuntDeerType; 
	public static List <string> CashHuntPlayerPosition; 
	public static List <string> CashHuntGamePlayTime; 
	public static List <string> CashHuntObjective; 
	public static List <string> CashHuntDesc; 
	public static List <string> CashHuntKillQuantity; 
	public static List <string> CashHuntKillType; 
	public static List <string> CashHuntName; 
	public static List <string> CashHuntDifficultyLevel; 
	public static List <string> CashHuntObjectiveVal;
	public static List <string> CashHuntUnlockCond;
	public static List <string> CashHuntEnergyNeeded;

	
	/// <summary>
	/// Invitational lists cover rows 56 to 59, four entries each.
	/// </summary>
	public static List <string> InvitationalHuntTime; 
	public static List <string> InvitationalHuntMoney; 
	public static List <string> InvitationalHuntDeerBehaviour; 
	public static List <string> InvitationalHuntDeerType; 
	public static List <string> InvitationalHuntPlayerPosition; 
	public static List <string> InvitationalHuntGamePlayTime; 
	public static List <string> InvitationalHuntObjective; 
	public static List <string> InvitationalHuntDesc; 
	public static List <string> InvitationalHuntKillQuantity;
	public static List <string> InvitationalKillType; 
	public static List <string> InvitationalHuntName;
	public static List <string> InvitationalHuntDifficultyLevel;
	public static List <string> InvitationalHuntXPReward;
	public static List <string> InvitationalHuntEnergyNeeded;
	
	
	/// <summary>
	/// Each holds one character per row, taken from the end of column 34 for that band.
	/// </summary>
	public static List <string> ProgressionHuntDeerAlert;
	public static List <string> CashHuntDeerAlert;
	public static List <string> InvitationHuntDeerAlert;

	
	
	/// <summary>
	/// end_row is exclusive: a call with 41 and 56 copies rows 41 through 55. The column must be
	/// below the grid's upper bound in dimension 0, or nothing is added for any row.
	/// </summary>
	public void CreateItemList(List<string> ItemList, int coloumn_number, int start_row, int end_row)
	{
		for(int j = start_row; j < end_row ; j++)    //rows loop,
		{
			for(int i=0; i<grid.GetUpperBound(0); i++)    //colomns loop,
			{
				if(i==coloumn_number) 
				{
					ItemList.Add(grid[i,j]);   
				}
			}
		}
	}



	int colNum;
	

	void Start () {
		grid = CSVReader.SplitCsvGrid(csvFile.text);
		
		LevelObjective = new List<string>();
		CreateItemList(LevelObjective, 5, 1, 41);
		
		ProgressionHuntLevelName = new List<string>();
		CreateItemList(ProgressionHuntLevelName, 1, 1, 41);
		
		ProgressionHuntDesc = new List<string>();
		CreateItemList(ProgressionHuntDesc, 9, 1, 41);
		
		ProgressionHuntDifficulty = new List<string>();
		CreateItemList(ProgressionHuntDifficulty, 7, 1, 41);
		
		//----
		
		CashHuntEnergyNeeded = new List<string>();
		CreateItemList(CashHuntEnergyNeeded, 14, 41, 56);
		
		CashHuntObjectiveVal = new List<string>();
		CreateItemList(CashHuntObjectiveVal, 25, 41, 56);
		
		CashHuntCashTime = new List<string>();
		// Column 24 holds the time limit as decimal minutes.
		CreateItemList(CashHuntCashTime, 24, 41, 56);
		
		// Must come after CashHuntCashTime is filled, since it reads and overwrites that list.
		TimeLimitFormatter();
	
		CashHuntMoney = new List<string>();
		CreateItemList(CashHuntMoney, 25, 41, 56);
		
		CashHuntDeerBehaviour = new List<string>();
		CreateItemList(CashHuntDeerBehaviour, 28, 41, 56);
		
		CashHuntDeerType = new List<string>();
		CreateItemList(CashHuntDeerType, 22, 41, 56);
		
		CashHuntPlayerPosition = new List<string>();
		CreateItemList(CashHuntPlayerPosition, 20, 41, 56);
		
		CashHuntGamePlayTime = new List<string>();
		CreateItemList(CashHuntGamePlayTime, 15, 41, 56);
		
		CashHuntObjective = new List<string>();
		CreateItemList(CashHuntObjective, 5, 41, 56);
		
		CashHuntDesc =  new List<string>();
		CreateItemList(CashHuntDesc, 9, 41, 56);
		
		CashHuntKillQuantity = new List<string>();
		CreateItemList(CashHuntKillQuantity, 21, 41, 56);
		
		CashHuntKillType = new List<string>();
		CreateItemList(CashHuntKillType, 23, 41, 56);
		
		
		CashHuntName = new List<string>();
		CreateItemList(CashHuntName, 1, 41, 56);
		
		
		CashHuntDifficultyLevel = new List<string>();
		CreateItemList(CashHuntDifficultyLevel, 7, 41, 56);
		
		CashHuntUnlockCond = new List<string>();
		CreateItemList(CashHuntUnlockCond, 12, 41, 56);
		
		//----
		
		InvitationalHuntEnergyNeeded = new List<string>();
		// Invitational rows start at 56, where the cash band ends, so the two bands never overlap.
		CreateItemList(InvitationalHuntEnergyNeeded, 14, 56, 60);
		
		InvitationalHuntTime = new List<string>();
		CreateItemList(InvitationalHuntTime, 24, 56, 60);
		
		// Rewrites InvitationalHuntTime, filled just above, into minutes and seconds.
		TimeLimitFormatterInvitationalHunt();
		
		InvitationalHuntMoney = new List<string>();
		CreateItemList(InvitationalHuntMoney, 25, 56, 60);
		
		InvitationalHuntDeerBehaviour = new List<string>();
		CreateItemList(InvitationalHuntDeerBehaviour, 28, 56, 60);
		
		InvitationalHuntDeerType = new List<string>();
		CreateItemList(InvitationalHuntDeerType, 22, 56, 60);
		
		InvitationalHuntPlayerPosition = new List<string>();
		CreateItemList(InvitationalHuntPlayerPosition, 20, 56, 60);
		
		InvitationalHuntGamePlayTime = new List<string>();
		CreateItemList(InvitationalHuntGamePlayTime, 15, 56, 60);
		
		InvitationalHuntObjective = new List<string>();
		CreateItemList(InvitationalHuntObjective, 5, 56, 60);
		
		InvitationalHuntDesc =  new List<string>();
		CreateItemList(InvitationalHuntDesc, 9, 56, 60);
		
		InvitationalHuntKillQuantity = new List<string>();
		CreateItemList(InvitationalHuntKillQuantity, 21, 56, 60);
		
		InvitationalKillType = new List<string>();
		CreateItemList(InvitationalKillType, 23, 56, 60);
		
		
		InvitationalHuntName = new List<string>();
		CreateItemList(InvitationalHuntName, 1, 56, 60);
		
		
		InvitationalHuntDifficultyLevel = new List<string>();
		CreateItemList(InvitationalHuntDifficultyLevel, 7, 56, 60);
		
		InvitationalHuntXPReward = new List<string>();
		// XP reward is read only for invitational hunts, from column 26.
		CreateItemList(InvitationalHuntXPReward, 26, 56, 60);
		
		//----
		
		
		ProgressionHuntDeerAlert = new List<string>();
		// The same column 34 is cut into the three bands used above.
		CreateItemListForDeerAlert(ProgressionHuntDeerAlert, 34, 1, 41);
		
		CashHuntDeerAlert = new List<string>();
		CreateItemListForDeerAlert(CashHuntDeerAlert, 34, 41, 56);
		
		InvitationHuntDeerAlert = new List<string>();
		CreateItemListForDeerAlert(InvitationHuntDeerAlert, 34, 56, 60);	
	}
	
	 /// <summary>
	 /// Keeps only the last character of each cell, so a cell ending in 7 gives "7" and a cell
	 /// ending in 10 gives "0". Each cell in the band must be non-empty, since its last character
	 /// is indexed.
	 /// </summary>
	 public void CreateItemListForDeerAlert(List<string> ItemList, int coloumn_number, int start_row, int end_row)
	{
		for(int j = start_row; j < end_row ; j++)    //rows loop,
		{
			for(int i=0; i<grid.GetUpperBound(0); i++)    //colomns loop,
			{
				if(i==coloumn_number) 
				{
					string tempstr = grid[i,j]; 
					
					tempstr = "" + tempstr[tempstr.Length-1];
					ItemList.Add(tempstr);   
					
				}
			}
		}
	}
	
	
	/// <summary>
	/// Converts each cash time limit from decimal minutes to minutes:seconds. For "2.5" the split
	/// gives "2" and "5", the fraction 0.5 times 60 is 30, and the result is "2:30".
	/// </summary>
	void TimeLimitFormatter()
	{
		string data1;
	
		for(int j = 0; j < CashHuntCashTime.Count; j++) 
		{
			string decimalString = string.Empty;
			
			data1 = CashHuntCashTime[j].Trim();
			
			// Without a dot there is one part, decimalString stays empty, and TryParse fails and
			// leaves val2 at 0, so "3" becomes "3:00".
			string []parts = data1.Split('.');
			if(parts.Length == 2)
			{
				decimalString = "0." + parts[1];
			}
			
			float val2;
			float.TryParse(decimalString, NumberStyles.Float, CultureInfo.InvariantCulture, out val2);
			
			val2 = Mathf.Round(val2 * 60);
			
			
			// parts[0] is kept as written, so the minute digits are never parsed.
			CashHuntCashTime[j] = parts[0] + ":" + val2;
			
			// Seconds below ten print as one digit, so a leading 0 is added to give two digits.
			if(val2 < 10)
			{
				CashHuntCashTime[j] = parts[0] + ":0" + val2;
			}
		}
	}
	
	/// <summary>
	/// Same conversion applied to InvitationalHuntTime: "1.25" gives 0.25 times 60, which is 15, so
	/// the result is "1:15".
	/// </summary>
	void TimeLimitFormatterInvitationalHunt()
	{
		string data1;
	
		for(int j = 0; j < InvitationalHuntTime.Count; j++) 
		{
			string decimalString = string.Empty;
			
			data1 = InvitationalHuntTime[j].Trim();
			
			string []parts = data1.Split('.');
			if(parts.Length == 2)
			{
				decimalString = "0." + parts[1];
			}
			
			float val2;
			float.TryParse(decimalString, NumberStyles.Float, CultureInfo.InvariantCulture, out val2);
			
			val2 = Mathf.Round(val2 * 60);
			
			
			InvitationalHuntTime[j] = parts[0] + ":" + val2;
			
			if(val2 < 10)
			{
				InvitationalHuntTime[j] = parts[0] + ":0" + val2;
			}
		}
	}
}
