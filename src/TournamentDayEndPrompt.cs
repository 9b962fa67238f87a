using UnityEngine;

/// <summary>
/// Empty component; its Start and Update do nothing.
/// </summary>
public class TournamentDayEndPrompt : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
