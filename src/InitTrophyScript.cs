/*
 * Disables then re-enables the sibling TrophyRoomManager at Start, rerunning its enable callbacks.
 */
using UnityEngine;

public class InitTrophyScript : MonoBehaviour {

	void Start () {
        GetComponent<TrophyRoomManager>().enabled = false;
        GetComponent<TrophyRoomManager>().enabled = true;
	}
	
	void Update () {
	
	}
}
