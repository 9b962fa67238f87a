/*
 * Drives a two-step bait tutorial. Start shows the salt-lick panel with its first page. The first
 * salt lick or corn counted in ThrowFood swaps to the second page and starts a fixed-step counter,
 * and the panel closes when throwing is no longer allowed or the counter reaches 120.
 */
using UnityEngine;

public class SaltLickCornTutorial : MonoBehaviour {
	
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
	public GameObject PauseTutorial;
	bool tutorialStart;
	int tutorialCounter;
	// Use this for initialization
	void Start () {
		
		tutorialCam.SetActive(true);
		saltLickTutorial.SetActive(true);
		tutorial1.SetActive(true);
		tutorial2.SetActive(false);
		PauseTutorial.SetActive (false);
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
		tutorialStart = false;
		tutorialCounter = 0;
		
	}
	
	// Update is called once per frame
	void Update () {

		if (ThrowFood.saltlickNumber > 0 
		    || ThrowFood.cornNumber > 0) {
			// The page swap happens once, because tutorialStart stays true afterwards.
			if (!tutorialStart) {
				tutorial1.SetActive(false);
				tutorial2.SetActive(true);
				tutorialStart = true;
			}
		}
		
		// && binds before ||, so this reads as (!canThrow && tutorialStart) || counter >= 120. The
		// counter only grows after tutorialStart is set, so neither part fires before the first
		// bait is counted.
		if (!ThrowFood.canThrow && tutorialStart || tutorialCounter >= 120) {
			saltLickTutorial.SetActive(false);
			tutorial2.SetActive(false);
		} 
		
	}
	
	void FixedUpdate () {
		if (!GameManager.isSceneStart && tutorialStart) {
			tutorialCounter++;
		}
	}
}
