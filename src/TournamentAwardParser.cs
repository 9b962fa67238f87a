/*
 * Empty component whose Start and Update do nothing.
 */
using UnityEngine;

using MiniJSON;

public class TournamentAwardParser : MonoBehaviour {

	// Use this for initialization
	void Start () {


	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
