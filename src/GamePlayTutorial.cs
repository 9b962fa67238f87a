/*
 * Runs the first-hunt tutorial as a chain of hint panels: move, turn, rotation speed multiplier,
 * thermal view, rangefinder, aim and shoot. Start always opens on the move hint. Only when
 * ProShopManager.ProgressionHuntNumberR3 is zero does it show the deer, hide pause, lock the right
 * joystick and block the action buttons through the static canClick flags. Update checks every
 * step each frame in a fixed order, so when a later step also matches in the same frame, it
 * decides which panel stays visible. The static clicked flags and click counts are only read or
 * reset in this class, so button taps must update them for the chain to advance; FixedUpdate
 * drives tutorialCounter, which every step resets and uses as a 360-tick timeout.
 */
using UnityEngine;
using System.Collections;

public class GamePlayTutorial : MonoBehaviour {

	public GameObject Deer;
	public static string FromScene=string.Empty;
	public static  int lastLevel;
	public GameObject LeftJoystick;
	public GameObject RightJoystick,pauseButton;
	public GameObject Player;
	/// <summary>
	/// The previous position and rotation are captured once in Start, only on the first hunt, and
	/// are never refreshed. Movement and turning are therefore measured from where the player
	/// started.
	/// </summary>
	Vector3 PlayerPrevPos,PlayerCurrentPos;
	float PlayerPrevRotation,PlayerCurrentRotation;

	//Blinking button
	public static bool canClickThermal;
	public static bool thermalClicked;
	public static int thermalClickCount;
	
	public static bool canClickOptics;
	public static bool opticsClicked;
	public static int opticsClickCount;

	public static bool canClickAim;
	public static bool aimClicked;
	public static int aimClickCount;

	public static bool canClickShoot;
	public static bool shootClicked;
	public static int shootClickCount;

	public static bool isSkipTutorial;
	
	public GameObject MapTutorial;
	public static bool ShowMapTutorial;
	public static bool MultiplierClicked;
	public GameObject MultiplierText;
	public GameObject RotationSpeedMultiplier;
	public static bool ShowMultiplier;
	public GameObject MultiplierButton;
	public GameObject ThermalText;
	public GameObject OpticsText;
	public GameObject MoveTutorial;
	public GameObject RotateTutorial;
	public GameObject ThermalTutorial;
	public GameObject OpticsTutorial;
	public GameObject AimTutorial;
	public GameObject ShootTutorial;
	public GameObject SaltCornTutorial;
	public GameObject PauseTutorial;
	public GameObject SkipTutorialButton;

	private int tutorialCounter;
	/// <summary>
	/// Counts the frames in which the move step fired, so canClickThermal is cleared only the first
	/// time.
	/// </summary>
	int move_counter;

	public GameObject jumpButtton;
	// Use this for initialization
	void Start () 
	{
		if (ProShopManager.ProgressionHuntNumberR3 > 0) 
		{
			ShowMapTutorial=false;
			ShowMultiplier = false;
		} 
		else 
		{
			ShowMapTutorial=true;
		}
		// This is integer division. The ratio is 1 for any screen at least as wide as it is tall
		// but less than twice as wide, e.g. 1024/768 = 1 and 1920/1080 = 1; in that case the pause
		// hint moves to y = 3.38.
		if (Screen.width / Screen.height == 1)
		{
			PauseTutorial.transform.localPosition = new Vector3(PauseTutorial.transform.localPosition.x, 3.38f, PauseTutorial.transform.localPosition.z);
		}
		MoveTutorial.SetActive(true);
		RotateTutorial.SetActive(false);
		ThermalTutorial.SetActive(false);
		OpticsTutorial.SetActive(false);
		AimTutorial.SetActive(false);
		ShootTutorial.SetActive(false);
		SaltCornTutorial.SetActive(false);
		PauseTutorial.SetActive(false);
		SkipTutorialButton.SetActive(true);
		jumpButtton.SetActive(false);
		
		
		// These counts are static and outlive the scene, so they are zeroed on every run. The
		// canClick flags are reset only on the first hunt, below.
		thermalClickCount=0;
		opticsClickCount=0;
		aimClickCount =0;
		shootClickCount=0;
		tutorialCounter=0;
		if(ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			Deer.SetActive(true);
			pauseButton.SetActive(false);
		}
		else
		{
			Deer.SetActive(false);
		}
		if(ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			PlayerPrevPos = Player.transform.localPosition;
			PlayerCurrentPos = Player.transform.localPosition;
			
			// rotation.y is the y component of the quaternion, not an angle in degrees. Update
			// compares it against the same component using a 0.05 threshold.
			PlayerPrevRotation = Player.transform.rotation.y;
			
			// Turning stays locked until the move step fires, at which point Update re-enables
			// both axes.
			RightJoystick.GetComponent<EasyJoystick>().enableXaxis = false;
			RightJoystick.GetComponent<EasyJoystick>().enableYaxis = false; 
			
			canClickThermal =false;
			canClickOptics=false;
			canClickAim =false;
			canClickShoot=false;
		}

		
	}
	/// <summary>
	/// After the delay, switches from the multiplier step to the thermal step. It turns on
	/// PlayerControlScript.isAimSpeedMultiplier, allows thermal taps, and clears ShowMultiplier so
	/// the multiplier block in Update stops re-showing its panel.
	/// </summary>
	IEnumerator ShowThermal(float timer)
	{
		yield return new WaitForSeconds(timer);
		PlayerControlScript.isAimSpeedMultiplier = true;
		canClickThermal = true;
		ShowMultiplier = false;
		MoveTutorial.SetActive(false);
		RotateTutorial.SetActive(false);
		ThermalTutorial.SetActive(true);
		OpticsTutorial.SetActive(false);
		AimTutorial.SetActive(false);
		ShootTutorial.SetActive(false);
		SaltCornTutorial.SetActive(false);
		RotationSpeedMultiplier.SetActive(false);
		tutorialCounter=0;
		
		
	}
	// Update is called once per frame
	void Update () 
	{
		if (ShowMapTutorial) 
		{
			MapTutorial.SetActive (true);		
		} 
		else 
		{
			MapTutorial.SetActive (false);
		}
		PlayerCurrentRotation = Player.transform.rotation.y;
		PlayerCurrentPos = Player.transform.localPosition;
		//player move
		if(Vector3.Distance(PlayerCurrentPos,PlayerPrevPos) > 3.0f 
		   || (MoveTutorial.activeInHierarchy  && tutorialCounter >= 360))
		{
			RightJoystick.GetComponent<EasyJoystick>().enableXaxis = true;
			RightJoystick.GetComponent<EasyJoystick>().enableYaxis = true;
			move_counter++;
			if(move_counter==1)
			{
				canClickThermal = false;
			}
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(true);
			ThermalTutorial.SetActive(false);
			OpticsTutorial.SetActive(false);
			AimTutorial.SetActive(false);
			ShootTutorial.SetActive(false);
			SaltCornTutorial.SetActive(false);
			RotationSpeedMultiplier.SetActive(false);	
			tutorialCounter=0;
			ShowMapTutorial = false;
		}
		//player rotation
		if(Mathf.Abs(PlayerCurrentRotation - PlayerPrevRotation) > 0.05f 
		   || (RotateTutorial.activeInHierarchy  && tutorialCounter >= 360))
		{
			if(!canClickThermal)
			{
				ShowMultiplier = true;
				RotationSpeedMultiplier.SetActive(true);
				ThermalTutorial.SetActive(false);
			}
			if(canClickThermal)
			{
				 ShowMultiplier = false;
				RotationSpeedMultiplier.SetActive(false);
				ThermalTutorial.SetActive(true);
			}
			
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(false);
			OpticsTutorial.SetActive(false);
			AimTutorial.SetActive(false);
			ShootTutorial.SetActive(false);
			SaltCornTutorial.SetActive(false);
			tutorialCounter=0;
		}
		if(ShowMultiplier || ( RotationSpeedMultiplier.activeInHierarchy && tutorialCounter >= 360))
		{
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(false);
			ThermalTutorial.SetActive(false);
			OpticsTutorial.SetActive(false);
			AimTutorial.SetActive(false);
			ShootTutorial.SetActive(false);
			SaltCornTutorial.SetActive(false);
			RotationSpeedMultiplier.SetActive(true);
			if(MultiplierClicked)
			{
				MultiplierClicked = false;
				// Sprite id 12 moves on to the thermal step after two seconds. Sprite id 11 only
				// changes the prompt, so the player has to tap again.
				if(MultiplierButton.GetComponent<tk2dSprite>().spriteId == 12)
				{
					MultiplierText.GetComponent<tk2dTextMesh>().text = "Tap to Check with full speed";
					StartCoroutine(ShowThermal(2.0f));
				}
				if(MultiplierButton.GetComponent<tk2dSprite>().spriteId == 11)
				{
					MultiplierText.GetComponent<tk2dTextMesh>().text = "Tap Again to rotate faster";
				}
			}
			else
			{
				// Without a tap, the thermal step starts on its own once more than 200 ticks have
				// passed in this step.
				if(tutorialCounter > 200)
				{
					StartCoroutine(ShowThermal(2.0f));
					tutorialCounter=0;
				}
			}
		}
		else
		{
			RotationSpeedMultiplier.SetActive(false);
		}
		//Disable thrmal mode showing
		if(thermalClicked)
		{
			
			ThermalText.GetComponent<tk2dTextMesh>().text = "Tap on this icon to deactivate thermal mode"; 
		}
		else{
			ThermalText.GetComponent<tk2dTextMesh>().text = "Tap on this icon to activate thermal mode";
		}
		// Two thermal taps, or 360 ticks on the thermal hint, unlock the rangefinder step.
		if(thermalClickCount >= 2 ||
		   (ThermalTutorial.activeInHierarchy  && tutorialCounter >= 360))
		{
			canClickOptics = true;
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(false);
			ThermalTutorial.SetActive(false);
			OpticsTutorial.SetActive(true);
			AimTutorial.SetActive(false);
			ShootTutorial.SetActive(false);
			SaltCornTutorial.SetActive(false);
			tutorialCounter=0;
		}
		
		//optics
		
		if(opticsClicked)
		{
			OpticsText.GetComponent<tk2dTextMesh>().text="Tap on this icon to deactivate rangefinder";
			AimTutorial.SetActive(false);
			ShootTutorial.SetActive(false);
		}
		else if( !opticsClicked )
		{
			OpticsText.GetComponent<tk2dTextMesh>().text="Tap on this icon to activate rangefinder";
		}
		
		if(opticsClickCount >= 2 ||
		   (OpticsTutorial.activeInHierarchy  && (tutorialCounter >= 360)))
		{
			canClickAim = true;
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(false);
			ThermalTutorial.SetActive(false);
			OpticsTutorial.SetActive(false);
			
			SaltCornTutorial.SetActive(false);
			if(!opticsClicked)
			{
				AimTutorial.SetActive(true);
			}
			else if( opticsClicked)
			{
				AimTutorial.SetActive(false);
			}
			ShootTutorial.SetActive(false);
			tutorialCounter=0;
		}
		// aimClicked is never cleared in this class. The shoot hint is re-shown every frame while
		// it is set and hidden as soon as it is cleared.
		if(aimClicked)
		{
			MoveTutorial.SetActive(false);
			RotateTutorial.SetActive(false);
			ThermalTutorial.SetActive(false);
			OpticsTutorial.SetActive(false);
			AimTutorial.SetActive(false);
			SaltCornTutorial.SetActive(false);
			ShootTutorial.SetActive(true);
			
			canClickShoot = true;
		}
		else
		{
			ShootTutorial.SetActive(false);
		}
		
	}


	void FixedUpdate()
	{
		// Ticks only while GameManager.isSceneStart is false, so every timeout pauses once it
		// turns true. At a 0.02 s fixed step, 360 ticks is 7.2 seconds.
		if(!GameManager.isSceneStart) //if tutor is on the scene
		{
			tutorialCounter++;
		}
	}
}
