using UnityEngine;

public class TournamentScore : MonoBehaviour {

	/// <summary>
	/// Shared static with no logic in this class.
	/// </summary>
	public static int huntSequenceDay1;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
