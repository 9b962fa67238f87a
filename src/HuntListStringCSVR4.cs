/*
 * Builds static hunt lists from a sheet: progression from rows 1 to 40, cash from 41 to 55 and
 * invitational from 56 to 59, each list holding one column's cells for its band in row order.
 * Start parses the CSV and copies the columns band by band. It converts the two time-limit lists
 * from decimal minutes to minutes:seconds as soon as each is filled, and ends with the alertness
 * lists from column 34, where a trailing 0 is read as 10. The statics belong to this class alone
 * and are replaced each time an instance starts.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Globalization;

public class HuntListStringCSVR4 : MonoBehaviour {
	
  	public TextAsset csvFile;
  	/// <summary>
  	/// Cells are addressed [column, row]; row 0 is headings and is never copied.
  	/// </summary>
  	public string[,] grid;
	
	/// <summary>
	/// Forty progression entries each, index k matching sheet row k + 1.
	/// </summary>
	public static List <string> LevelObjective;
	public static List <string> ProgressionHuntLevelName;
	public static List <string> ProgressionHuntDesc;
	public static List <string> ProgressionHuntDifficulty;
	
	/// <summary>
	/// Fifteen cash-hunt entries each, from rows 41 to 55; one index picks the same hunt in every
	/// list.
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
	/// Four invitational entries each, from rows 56 to 59.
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
	/// Alertness as text, one short value per row, from "1" to "10".
	/// </summary>
	public static List <string> ProgressionHuntDeerAlert;
	public static List <string> CashHuntDeerAlert;
	public static List <string> InvitationHuntDeerAlert;

	
	
	/// <summary>
	/// Rows run from start_row up to but not including end_row; each row adds the single cell at
	/// coloumn_number.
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
		// Column 5 is the objective text used for progression levels.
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
		CreateItemList(CashHuntCashTime, 24, 41, 56);
		
		// Reads the list filled just above and replaces each entry, so it cannot move before that
		// fill.
		TimeLimitFormatterCashHunt();
	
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
		// Starting at row 56 keeps these rows clear of the cash band, which stops at 55.
		CreateItemList(InvitationalHuntEnergyNeeded, 14, 56, 60);
		
		InvitationalHuntTime = new List<string>();
		CreateItemList(InvitationalHuntTime, 24, 56, 60);
		
		// Runs only after InvitationalHuntTime has been filled from column 24.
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
		// Column 26 supplies XP rewards and is read for the invitational band alone.
		CreateItemList(InvitationalHuntXPReward, 26, 56, 60);
		
		//----
		
		
		ProgressionHuntDeerAlert = new List<string>();
		// Three calls over the same column with consecutive row ranges give three separate
		// alertness lists.
		CreateItemListForDeerAlert(ProgressionHuntDeerAlert, 34, 1, 41);
		
		CashHuntDeerAlert = new List<string>();
		CreateItemListForDeerAlert(CashHuntDeerAlert, 34, 41, 56);
		
		InvitationHuntDeerAlert = new List<string>();
		CreateItemListForDeerAlert(InvitationHuntDeerAlert, 34, 56, 60);	
	}
	
	/// <summary>
	/// Takes each cell's last character as its alertness level; the cell must hold at least one
	/// character.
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
					
					// Checks for if there is a 0 in the end of the string
					if(tempstr == "0")
					{
						tempstr = "10";
					}
					
					ItemList.Add(tempstr);   
					
				}
			}
		}
	}
	
	
	/// <summary>
	/// Each cash time limit such as "4.5" becomes "4:30": the part after the dot is read as a
	/// fraction of a minute and multiplied by 60.
	/// </summary>
	void TimeLimitFormatterCashHunt()
	{
		string data1;
	
		for(int j = 0; j < CashHuntCashTime.Count; j++) 
		{
			string decimalString = string.Empty;
			
			data1 = CashHuntCashTime[j].Trim();
			
			// With no dot the split returns one part, so the fraction stays empty and the seconds
			// come out as 0.
			string []parts = data1.Split('.');
			if(parts.Length == 2)
			{
				decimalString = "0." + parts[1];
			}
			
			float val2;
			// A failed parse leaves val2 at 0, which the check below turns into "00".
			float.TryParse(decimalString, NumberStyles.Float, CultureInfo.InvariantCulture, out val2);
			
			val2 = Mathf.Round(val2 * 60);
			
			
			// The minutes are copied as text from before the dot and are not parsed.
			CashHuntCashTime[j] = parts[0] + ":" + val2;
			
			// Seconds below ten are padded to two digits, giving "3:00" for an input of "3".
			if(val2 < 10)
			{
				CashHuntCashTime[j] = parts[0] + ":0" + val2;
			}
		}
	}
	
	/// <summary>
	/// The same conversion for InvitationalHuntTime; "2.25" gives 15 seconds, so the result is
	/// "2:15".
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
