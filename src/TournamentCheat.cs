/*
 * Moves every tournament day hour forward by one whenever isTournamentCheatActive is set, then
 * clears the flag so each request does this only once.
 */
using UnityEngine;

public class TournamentCheat : MonoBehaviour {

	
	public static bool isTournamentCheatActive;
	
	
	// Use this for initialization
	void Start () {
	
		isTournamentCheatActive = false;
	}
	
	// Update is called once per frame
	void Update () {
	
		// The flag is cleared before the work, so a request counts as one step even if set again
		// later in the same frame.
		if(isTournamentCheatActive == true)
		{
			isTournamentCheatActive = false;
			// Below 23, the hour goes up by one in both the static field and storage: 22 becomes
			// 23 in each.
			if(BowHunterMemory.GetTournamentDay1Hour() != 23)
			{
				ShortTournamentInitializer.tournament1Day1Hour = BowHunterMemory.GetTournamentDay1Hour() + 1;
				BowHunterMemory.SetTournamentDay1Hour(BowHunterMemory.GetTournamentDay1Hour() + 1);
				
			}
			else
			{
				// At 23 only the static field wraps to 1; the stored hour stays at 23, so later
				// requests keep going into this branch.
				ShortTournamentInitializer.tournament1Day1Hour = 1;
			}
			
			if(BowHunterMemory.GetTournamentDay2Hour() != 23)
			{
				ShortTournamentInitializer.tournament1Day2Hour = BowHunterMemory.GetTournamentDay2Hour() + 1;
				BowHunterMemory.SetTournamentDay2Hour(BowHunterMemory.GetTournamentDay2Hour() + 1);
				
			}
			else
			{
				ShortTournamentInitializer.tournament1Day2Hour = 1;
			}
			
			if(BowHunterMemory.GetTournamentDay3Hour() != 23)
			{
				ShortTournamentInitializer.tournament1Day3Hour = BowHunterMemory.GetTournamentDay3Hour() + 1;
				BowHunterMemory.SetTournamentDay3Hour(BowHunterMemory.GetTournamentDay3Hour() + 1);
				
			}
			else
			{
				ShortTournamentInitializer.tournament1Day3Hour = 1;
			}
		
		}
	}
}
