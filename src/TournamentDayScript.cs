/*
 * Shows the active tournament day on daySprite by setting sprite 8, 9 or 10 for days 1, 2 or 3,
 * from FullTournamentInitializer's day flags.
 */
using UnityEngine;

public class TournamentDayScript : MonoBehaviour {

	public GameObject daySprite;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		// Day 1 is checked first; when no flag is "YES", the sprite keeps its current image.
		if(FullTournamentInitializer.isTournamentDay1 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 8;
		}
		else if(FullTournamentInitializer.isTournamentDay2 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 9;
		}
		else if(FullTournamentInitializer.isTournamentDay3 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 10;
		}
	}
}
