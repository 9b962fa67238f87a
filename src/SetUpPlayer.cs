/*
 * Moves the player to a start position taken from the LevelManager on LevelManagerObj, chosen by
 * the loaded level's name.
 */
using UnityEngine;
using System.Collections.Generic;
public class SetUpPlayer : MonoBehaviour {

	LevelManager levelPlayer;

	public GameObject LevelManagerObj;

	static Dictionary<string , int> fp;

	void Start(){
	
		levelPlayer = LevelManagerObj.GetComponent<LevelManager> ();
		// Mission1 to Mission10 map to playerPos[0] to playerPos[9], so playerPos needs ten
		// entries for the last one. Any other name leaves the position as placed in the scene.
		switch (LoadingScene.levelName) {
		case "Mission1":
			transform.localPosition = levelPlayer.playerPos [0];
			break;
		case "Mission2":
			transform.localPosition = levelPlayer.playerPos [1];
			break;
		case "Mission3":
			transform.localPosition = levelPlayer.playerPos [2];
			break;
		case "Mission4":
			transform.localPosition = levelPlayer.playerPos [3];
			break;
		case "Mission5":
			transform.localPosition = levelPlayer.playerPos [4];
			break;
		case "Mission6":
			transform.localPosition = levelPlayer.playerPos [5];
			break;
		case "Mission7"  : 
			transform.localPosition = levelPlayer.playerPos [6];
			break;
		case "Mission8":
			transform.localPosition = levelPlayer.playerPos [7];
			break;
		case "Mission9":
			transform.localPosition = levelPlayer.playerPos [8];
			break;
		case "Mission10":
			transform.localPosition = levelPlayer.playerPos [9];
			break;

		}

	}

	void Update(){
	}
}
