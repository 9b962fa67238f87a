using UnityEngine;

/// <summary>
/// Each frame, once the tournament check has been parsed, this class works out each tournament
/// day's region from the parsed region names and sets which single day is active from
/// TournamentChecker.runOnDay. It writes that day into BowHunterMemory and resets the hunt number
/// on the first entry to a day. It then clears the shared availability flag, so that branch runs
/// only once for each signal. The static day strings it sets are read by the day-sprite scripts to
/// choose an image.
/// </summary>
public class FullTournamentInitializer : MonoBehaviour {
	/// <summary>
	/// Holds "YES" only for the active day and empty otherwise; TournamentDayScript and
	/// TournamentLevelEndDayScript compare these against "YES".
	/// </summary>
	public static string isTournamentDay1;
	public static string isTournamentDay2;
	public static string isTournamentDay3;
	public static int day1HuntNums;
	public static int day2HuntNums;
	public static int day3HuntNums;
	public static int tournament1IsLive;
	public static int tournament2IsLive;
	public static int tournament3IsLive;
	/// <summary>
	/// Region code per day: 3 when the first region name contains "Region-3", otherwise 4.
	/// </summary>
	public static int day1Region;
	public static int day2Region;
	public static int day3Region;

	// Use this for initialization
	void Start () {

		// Starts every day flag empty, so no day sprite is chosen until a tournament is set up.
		isTournamentDay1 = string.Empty;
		isTournamentDay2 = string.Empty;
		isTournamentDay3 = string.Empty;
	}

	// Update is called once per frame
	void Update () {

		// All three conditions must hold; the availability flag is cleared at the end of this
		// branch, so it needs a new signal to run again.
		if(TournamentChecker.tournamentCheckParsingComplete == true && FullTournamentParser.setHuntsNow == true && TournamentChecker.isTournamentAvailable == true)
		{
			// When a day's region array is empty, that day's region keeps its earlier value.
			if(FullTournamentParser.day1RegionName.Length>0)
			{
				if(FullTournamentParser.day1RegionName[0].Contains("Region-3") && FullTournamentParser.day1RegionName!= null)
				{
					day1Region = 3;
				}
				else
				{
					day1Region = 4;
				}	
			}
			if(FullTournamentParser.day2RegionName.Length>0)
			{
				if(FullTournamentParser.day2RegionName[0].Contains("Region-3") && FullTournamentParser.day2RegionName!= null)
				{
					day2Region = 3;
				}
				else
				{
					day2Region = 4;
				}	
			}
			if(FullTournamentParser.day3RegionName.Length>0)
			{
				if(FullTournamentParser.day3RegionName[0].Contains("Region-3") && FullTournamentParser.day3RegionName!= null)
				{
					day3Region = 3;
				}
				else
				{
					day3Region = 4;
				}	
			}
			// All day flags are cleared first, so the switch below leaves at most one day set.
			ProShopManager.TournamentHunt1Opened = true;
			isTournamentDay1 = string.Empty;
			isTournamentDay2 = string.Empty;
			isTournamentDay3 = string.Empty;
			tournament1IsLive = 1; // set tn 1 value to 1 to unlock tournament 1
			switch(TournamentChecker.runOnDay)
			{
			case 1:
				isTournamentDay1 = "YES";
				isTournamentDay2 = string.Empty;
				isTournamentDay3 = string.Empty;
				ProShopManager.TournamentHunt1Opened = true;
					// The stored day flag acts as a latch: the hunt number is reset to 1 only the
					// first time day 1 is seen, not on every later signal that same day.
					if(BowHunterMemory.GetTournamentDay1Now() == 0)
					{
						BowHunterMemory.SetTournamentDay1Now(1);
						BowHunterMemory.SetTournamentDay2Now(0);
						BowHunterMemory.SetTournamentDay3Now(0);
						BowHunterMemory.SetTournamentHuntNum(1);
					}
				break;
			case 2:
				isTournamentDay1 = string.Empty;
				isTournamentDay2 = "YES";
				isTournamentDay3 = string.Empty;
				ProShopManager.TournamentHunt1Opened = true;
					if(BowHunterMemory.GetTournamentDay2Now() == 0)
					{
						BowHunterMemory.SetTournamentDay1Now(0);
						BowHunterMemory.SetTournamentDay2Now(1);
						BowHunterMemory.SetTournamentDay3Now(0);
						BowHunterMemory.SetTournamentHuntNum(1);
					}
				break;
			case 3:
				isTournamentDay1 = string.Empty;
				isTournamentDay2 = string.Empty;
				isTournamentDay3 = "YES";
				ProShopManager.TournamentHunt1Opened = true;
				if(BowHunterMemory.GetTournamentDay3Now() == 0)
				{
					BowHunterMemory.SetTournamentDay1Now(0);
					BowHunterMemory.SetTournamentDay2Now(0);
					BowHunterMemory.SetTournamentDay3Now(1);
					BowHunterMemory.SetTournamentHuntNum(1);
				}
				break;
			// Any runOnDay other than 1 to 3 clears every day flag, both in memory and in storage,
			// but leaves the stored hunt number as it was.
			default:
				isTournamentDay1 = string.Empty;
				isTournamentDay2 = string.Empty;
				isTournamentDay3 = string.Empty;
				BowHunterMemory.SetTournamentDay1Now(0);
				BowHunterMemory.SetTournamentDay2Now(0);
				BowHunterMemory.SetTournamentDay3Now(0);
				break;
			}

			TournamentChecker.isTournamentAvailable = false;
		}
		else if(TournamentChecker.tournamentCheckParsingComplete == true)
		{
			// This branch runs every frame while no tournament is running, and keeps the day flags
			// cleared and the hunt number at 1.
			if(TournamentChecker.isOverAllTournamentRunning == false)
			{
				isTournamentDay1 = string.Empty;
				isTournamentDay2 = string.Empty;
				isTournamentDay3 = string.Empty;
    			BowHunterMemory.SetTournamentDay1Now(0);
				BowHunterMemory.SetTournamentDay2Now(0);
				BowHunterMemory.SetTournamentDay3Now(0);	
				BowHunterMemory.SetTournamentHuntNum(1);					
			}
		}
	}
}
