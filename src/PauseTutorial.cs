/*
 * Shows the pause-tutorial panel when the scene starts, with the other tutorial panels hidden. The
 * panel is hidden again once the game is paused or a fixed-step counter reaches 150. FixedUpdate
 * counts only after the scene-start phase is over and while the panel is still up, and Update
 * checks the limit every frame.
 */
using UnityEngine;

public class PauseTutorial : MonoBehaviour {
	
	public GameObject saltLickTutorial;
	public GameObject tutorial1;
	public GameObject tutorial2;
	public GameObject aim;
	public GameObject tutorialCam;
	public GameObject MoveTutorial;
	public GameObject RotateTutorial;
	public GameObject ThermalTutorial;
	public GameObject OpticsTutorial;
	public GameObject AimTutorial;
	public GameObject ShootTutorial;
	public GameObject SkipTutorialButton;
	public GameObject RotateSpeedTutorial;
	public GameObject MapTutorial;

	public GameObject PauseTutorialObject;
	bool tutorialStart;
	int tutorialCounter;
	// Use this for initialization
	void Start () {
		
		tutorialCam.SetActive(true);
		saltLickTutorial.SetActive(false);
		tutorial1.SetActive(false);
		tutorial2.SetActive(false);
		PauseTutorialObject.SetActive (true);
		aim.SetActive(false);
		MoveTutorial.SetActive(false);
		RotateTutorial.SetActive(false);
		ThermalTutorial.SetActive(false);
		OpticsTutorial.SetActive(false);
		AimTutorial.SetActive(false);
		ShootTutorial.SetActive(false);
		SkipTutorialButton.SetActive(false);
		RotateSpeedTutorial.SetActive (false);
		MapTutorial.SetActive (false);
		tutorialStart = true;
		tutorialCounter = 0;
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// At Unity's default 0.02 s fixed step, 150 ticks are about three seconds. Clearing
		// tutorialStart stops the count, and nothing here shows the panel again.
		if (GameManager.isPaused || tutorialCounter >= 150) {

			
			PauseTutorialObject.SetActive (false);
			tutorialCounter = 0;
			tutorialStart = false;
			
		} 
		
	}
	
	void FixedUpdate () {
		if (!GameManager.isSceneStart && tutorialStart) {
			tutorialCounter++;
		}
	}
}
