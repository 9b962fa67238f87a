using UnityEngine;

/// <summary>
/// Same as TournamentDayScript, but for the level-end screen. The same days map to sprite ids 4, 5
/// and 6.
/// </summary>
public class TournamentLevelEndDayScript : MonoBehaviour {

	public GameObject daySprite;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
		if(FullTournamentInitializer.isTournamentDay1 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 4;
		}
		else if(FullTournamentInitializer.isTournamentDay2 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 5;
		}
		else if(FullTournamentInitializer.isTournamentDay3 == "YES")
		{
			daySprite.GetComponent<tk2dSprite>().spriteId = 6;
		}
	
	}
}
