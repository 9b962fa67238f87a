/*
 * Rolls and stores random hunt numbers for a three-day tournament the first time one becomes
 * available, then marks which day is active from TournamentChecker.runOnDay. Start fixes each
 * tournament's day and month and clears the day flags. Update acts only when the availability and
 * parsing flags are both set, and clears the availability flag when it is done, so each signal is
 * handled once. Day flags and hunt numbers are saved through BowHunterMemory.
 */
using UnityEngine;

public class ShortTournamentInitializer : MonoBehaviour {
	
	/// <summary>
	/// Hunt numbers rolled for each day; day 1 falls in 1 to 9, day 2 in 11 to 19, and day 3 in 21
	/// to 28.
	/// </summary>
	public static int tournament1Day1Hunt1;
	public static int tournament1Day1Hunt2;
	public static int tournament1Day1Hunt3;
	public static int tournament1Day1Hunt4;
	public static int tournament1Day1Hunt5;
	public static int tournament1Day2Hunt1;
	public static int tournament1Day2Hunt2;
	public static int tournament1Day2Hunt3;
	public static int tournament1Day2Hunt4;
	public static int tournament1Day2Hunt5;
	public static int tournament1Day3Hunt1;
	public static int tournament1Day3Hunt2;
	public static int tournament1Day3Hunt3;
	public static int tournament1Day3Hunt4;
	public static int tournament1Day3Hunt5;



	/// <summary>
	/// Day of month and month set in Start for each tournament.
	/// </summary>
	public static int tournament1Day;
	public static int tournament1Month;



	public static int tournament2Day;
	public static int tournament2Month;



	public static int tournament3Day;
	public static int tournament3Month;



	public static string isTournamentDay1;
	public static string isTournamentDay2;
	public static string isTournamentDay3;


	public static int tournament1IsLive;
	public static int tournament2IsLive;
	public static int tournament3IsLive;

		
	/// <summary>
	/// Hour values for each day; TournamentCheat moves these forward.
	/// </summary>
	public static int tournament1Day1Hour;
	public static int tournament1Day2Hour;
	public static int tournament1Day3Hour;


	// Use this for initialization
	void Start () {
	
		//TOURNAMENT DATE SET HERE
		tournament1Day = 2;
		tournament1Month = 11;
	
		tournament2Day = 13;
		tournament2Month = 12;
		
		tournament3Day = 14;
		tournament3Month = 1;
		
		// These are separate from FullTournamentInitializer's flags of the same name; the
		// day-sprite scripts read only those.
		isTournamentDay1 = string.Empty;
		isTournamentDay2 = string.Empty;
		isTournamentDay3 = string.Empty;



	}
	
	// Update is called once per frame
	void Update () {

		if(TournamentChecker.isTournamentAvailable == true && TournamentChecker.tournamentCheckParsingComplete == true)
		{
				//Setting tournament hunts
				if(BowHunterMemory.GetTournamentDay1Setup() == string.Empty || BowHunterMemory.GetTournamentDay1Setup() == null)
				{
					
					// Random.Range with int bounds leaves out the upper bound, so Range(1,3) gives
					// 1 or 2, and Range(25,26) always gives 25.
					tournament1Day1Hunt1 = Random.Range(1,3);
					tournament1Day1Hunt2 = Random.Range(3,6);
					tournament1Day1Hunt3 = Random.Range(6,8);
					tournament1Day1Hunt4 = Random.Range(8,10);
					tournament1Day1Hunt5 = Random.Range(8,10);
										
					tournament1Day2Hunt1 = Random.Range(11,13);
					tournament1Day2Hunt2 = Random.Range(13,15);
					tournament1Day2Hunt3 = Random.Range(15,18);
					tournament1Day2Hunt4 = Random.Range(18,20);
					tournament1Day2Hunt5 = Random.Range(18,20);
					
					tournament1Day3Hunt1 = Random.Range(21,23);
					tournament1Day3Hunt2 = Random.Range(23,25);
					tournament1Day3Hunt3 = Random.Range(25,26);
					tournament1Day3Hunt4 = Random.Range(26,28);
					tournament1Day3Hunt5 = Random.Range(27,29);

					// The stored setup marker stops a new roll next time, so the same hunts last
					// across sessions until the marker is cleared.
					BowHunterMemory.SetTournamentDay1Setup("YES");
					BowHunterMemory.SetTournamentHuntNum(1);
					BowHunterMemory.SetTournamentDay1Hunt1(tournament1Day1Hunt1);
					BowHunterMemory.SetTournamentDay1Hunt2(tournament1Day1Hunt2);
					BowHunterMemory.SetTournamentDay1Hunt3(tournament1Day1Hunt3);
					BowHunterMemory.SetTournamentDay1Hunt4(tournament1Day1Hunt4);
					BowHunterMemory.SetTournamentDay1Hunt5(tournament1Day1Hunt5);
					BowHunterMemory.SetTournamentDay2Hunt1(tournament1Day2Hunt1);
					BowHunterMemory.SetTournamentDay2Hunt2(tournament1Day2Hunt2);
					BowHunterMemory.SetTournamentDay2Hunt3(tournament1Day2Hunt3);
					BowHunterMemory.SetTournamentDay2Hunt4(tournament1Day2Hunt4);
					BowHunterMemory.SetTournamentDay2Hunt5(tournament1Day2Hunt5);
					BowHunterMemory.SetTournamentDay3Hunt1(tournament1Day3Hunt1);
					BowHunterMemory.SetTournamentDay3Hunt2(tournament1Day3Hunt2);
					BowHunterMemory.SetTournamentDay3Hunt3(tournament1Day3Hunt3);
					BowHunterMemory.SetTournamentDay3Hunt4(tournament1Day3Hunt4);
					BowHunterMemory.SetTournamentDay3Hunt5(tournament1Day3Hunt5);
				}
		
				if(TournamentChecker.runOnDay == 1)
				{
					isTournamentDay1 = "YES";
					isTournamentDay2 = string.Empty;
					isTournamentDay3 = string.Empty;
					ProShopManager.TournamentHunt1Opened = true;
					// The stored day flag is a latch: the hunt number goes back to 1 only on the
					// first entry to day 1.
					if(BowHunterMemory.GetTournamentDay1Now() == 0)
					{
						BowHunterMemory.SetTournamentDay1Now(1);
						BowHunterMemory.SetTournamentDay2Now(0);
						BowHunterMemory.SetTournamentDay3Now(0);
						BowHunterMemory.SetTournamentHuntNum(1);
					}
					
				}
				else if(TournamentChecker.runOnDay == 2)
				{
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
			
				}
				else if(TournamentChecker.runOnDay == 3)
				{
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
			
				}
				else
				{
					// Outside days 1 to 3, every stored day flag is cleared and hunt 1 is closed,
					// but the static day strings keep their last values.
					BowHunterMemory.SetTournamentDay1Now(0);
					BowHunterMemory.SetTournamentDay2Now(0);
					BowHunterMemory.SetTournamentDay3Now(0);
					ProShopManager.TournamentHunt1Opened = false;
				}

			// Clearing this makes the branch run once for each availability signal.
			TournamentChecker.isTournamentAvailable = false;
		}
		
	}
}
