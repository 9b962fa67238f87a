/*
 * Shows exactly one of four zone objects when the scene starts, choosing it from the static
 * LoadingScene.levelName and hiding the other three: Mission1 and Mission2 show Zone1, Mission3
 * and Mission4 show Zone2, Mission5 to Mission8 show Zone3, and Mission9 and Mission10 show Zone4.
 */
using UnityEngine;

public class ZoneManager : MonoBehaviour {

	//use this script to change zone based on level name
	public GameObject Zone1, Zone2,Zone3,Zone4;

	void Start () {
		// Names must match exactly, including case. Any other level name matches no case, so every
		// zone keeps the active state it had in the scene.
		switch(LoadingScene.levelName)
		{
		case "Mission1":
			Zone1.active=true;
			Zone2.active=false;
			Zone3.active=false;
			Zone4.active=false;						
			break;
		case "Mission2":
			Zone1.active=true;
			Zone2.active=false;
			Zone3.active=false;
			Zone4.active=false;						
			break;
		case "Mission3":
			Zone1.active=false;
			Zone2.active=true;
			Zone3.active=false;
			Zone4.active=false;						
			break;
		case "Mission4":
			Zone1.active=false;
			Zone2.active=true;
			Zone3.active=false;
			Zone4.active=false;						
			break;
		case "Mission5":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=true;
			Zone4.active=false;						
			break;
		case "Mission6":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=true;
			Zone4.active=false;						
			break;
		case "Mission7":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=true;
			Zone4.active=false;						
			break;
		case "Mission8":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=true;
			Zone4.active=false;						
			break;
		case "Mission9":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=false;
			Zone4.active=true;						
			break;
		case "Mission10":
			Zone1.active=false;
			Zone2.active=false;
			Zone3.active=false;
			Zone4.active=true;						
			break;

		}
	}
	
	void Update () {
	
	}

}
