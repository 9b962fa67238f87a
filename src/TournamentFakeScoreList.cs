/*
 * Fills fixed leaderboard entries for each tournament day into static arrays: five names and five
 * scores per day, paired by index.
 */
using UnityEngine;

public class TournamentFakeScoreList : MonoBehaviour {

	
	public static string[] fakeScoreNamesTournamentDay1;
	public static string[] fakeScoreNamesTournamentDay2;
	public static string[] fakeScoreNamesTournamentDay3;
	
	public static int[] fakeScoreTournamentDay1;
	public static int[] fakeScoreTournamentDay2;
	public static int[] fakeScoreTournamentDay3;
	
	
	// Use this for initialization
	void Start () {
		
		// These arrays are null until this Start runs, so code that reads them earlier finds
		// nothing.
		fakeScoreNamesTournamentDay1	= new string[5];
		fakeScoreNamesTournamentDay2	= new string[5];
		fakeScoreNamesTournamentDay3	= new string[5];
		
		fakeScoreTournamentDay1	= new int[5];
		fakeScoreTournamentDay2	= new int[5];
		fakeScoreTournamentDay3	= new int[5];
		
					
		// The name at index i goes with the score at the same index in the matching day's score
		// array.
		fakeScoreNamesTournamentDay1[0] = "Leadfoot";
		fakeScoreNamesTournamentDay1[1] = "CBowMan";
		fakeScoreNamesTournamentDay1[2] = "BigGeorge";
		fakeScoreNamesTournamentDay1[3] = "MaxMike";
		fakeScoreNamesTournamentDay1[4] = "hawk--";
		
		
		
		fakeScoreNamesTournamentDay2[0] = "bowman";
		fakeScoreNamesTournamentDay2[1] = "TomTom";
		fakeScoreNamesTournamentDay2[2] = "Spock";
		fakeScoreNamesTournamentDay2[3] = "BluZoo";
		fakeScoreNamesTournamentDay2[4] = "Uglyduck";
		
		
		fakeScoreNamesTournamentDay3[0] = "Thunder6";
		fakeScoreNamesTournamentDay3[1] = "Spindz";
		fakeScoreNamesTournamentDay3[2] = "Exalibur";
		fakeScoreNamesTournamentDay3[3] = "GirlPower";
		fakeScoreNamesTournamentDay3[4] = "WildBill685";
	
		
	    // Scores go up with the index within each day: day 1 runs from 1326 to 1762, day 2 from
	    // 2629 to 3438, and day 3 from 5252 to 6806.
	    fakeScoreTournamentDay1[0] = 1326;
		fakeScoreTournamentDay1[1] = 1470;
		fakeScoreTournamentDay1[2] = 1571;
		fakeScoreTournamentDay1[3] = 1610;
		fakeScoreTournamentDay1[4] = 1762;
		
		
		fakeScoreTournamentDay2[0] = 2629;
		fakeScoreTournamentDay2[1] = 2882;
		fakeScoreTournamentDay2[2] = 3064;
		fakeScoreTournamentDay2[3] = 3280;
		fakeScoreTournamentDay2[4] = 3438;
		
		
		fakeScoreTournamentDay3[0] = 5252;
		fakeScoreTournamentDay3[1] = 5674;
		fakeScoreTournamentDay3[2] = 6066;
		fakeScoreTournamentDay3[3] = 6537;
		fakeScoreTournamentDay3[4] = 6806;
	
	
	
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
