/*
 * Sets Preloader.level_int to 1, then additively loads the scene whose index is
 * Preloader.perloader_int.
 */
using UnityEngine;

public class StartScene : MonoBehaviour {


	void Start () {
		Preloader.level_int = 1;
		Application.LoadLevelAdditive(Preloader.perloader_int);
   
	}

	void Update () {
	}
}
