/*
 * Drives the hunting scene's screens, controls and cameras from static flags that other scripts
 * raise, and re-applies the matching layout on every physics step. Awake clears those statics,
 * because static fields outlive a scene load. Awake also picks which tutorial component runs from
 * the player's progression number. Start sizes a screen-wide texture for the screenshot
 * coroutines. FixedUpdate counts kills and forwards XP requests, then walks a fixed priority
 * chain: pause, purchase prompt, scene start, level up, level failed, game end, encouragement,
 * tournament win, tournament fail, and finally normal play. The first branch whose condition holds
 * decides the layout. The application pause, quit and focus callbacks record an end time through
 * ProShopManager.
 */
using System;
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class GameManager:MonoBehaviour
{
	public static bool TakeScreenShot ;
	public static bool CloseScreeShot;
    /// <summary>
    /// Filled by TakeScreenshot and shown on PhotoFrame. Width and height are read once in Start,
    /// so the capture rectangle keeps the resolution the scene started with.
    /// </summary>
    private Texture2D tex;
    private int width;
    private int height;
    public GameObject PhotoFrame;
    public GameObject FBImageShareCamera;
	/// <summary>
	/// Incremented only through increase_deer_kill_count in FixedUpdate. It is reset to zero in
	/// both Awake and Start.
	/// </summary>
	public static int deerKilled;
	public static int actualDeerKilled;
	public static int numDeersPresent;
	/// <summary>
	/// One-shot request flag that any script may set. The next FixedUpdate adds one to deerKilled
	/// and clears it, so two sets within the same physics step count as a single kill.
	/// </summary>
	public static bool increase_deer_kill_count ;
	public static bool isLevelUp ;
	public static bool isLevelFailed ;
	/// <summary>
	/// Checked first in FixedUpdate, so while it is true the pause layout wins over every other
	/// state flag.
	/// </summary>
	public static bool isPaused ;
	public static bool isSceneStart ;
	public static bool isGameEnd ;
	public static bool isPrompt;
	/// <summary>
	/// Static, so it is shared across instances and survives a scene load. While true,
	/// promptCounter advances each physics step until the kill popup is hidden again.
	/// </summary>
	private static bool isPromptActive = false;
	private int promptCounter = 0;
    /// <summary>
    /// Sprite id passed to Prompt.SetSprite. A value of 0 is replaced by 5 just before use.
    /// </summary>
    public static int promptNum = 5;
	public static bool isPurchasePrompt;
	public static bool isEncouragement;
	public static bool isTournamentWin;
	public static bool isTournamentFailed;
	/// <summary>
	/// Read only in the tournament-failed branch. If showOverAllHuntScorePage is also true, the
	/// score page is applied after this one and replaces it on screen.
	/// </summary>
	public static bool showFailedPage = true;
	public static bool showOverAllHuntScorePage = false;
	/// <summary>
	/// When true, the optics button and battery stay hidden during normal play, even with the
	/// action camera off.
	/// </summary>
	public static bool hideOpticsButton = false;

	public GameObject ActionCamera;	
	public GameObject FPSCamera;
	public GameObject OpticsButton;
	public GameObject OpticsBattery;
	public GameObject ZoominButton;
	public GameObject ZoomoutButton;
	public GameObject TouchControl;
	public GameObject LevelFailedScreen;
	public GameObject LevelUpScreen;
	public GameObject TutorialCompleteScreen;
	public GameObject PauseScreen;
	public GameObject StartScene;
	public GameObject GameEndScreen;	
	public GameObject InGamePurchaseScreen;
	public GameObject EncouragementScreen;
	public GameObject TournamentWinScreen;
	public GameObject TournamentFailScreen;
	
	public GameObject joystickLeft;
	public GameObject joystickRight;
	public GameObject gunView;
	public GameObject miniMap;
	public GameObject Timer;
	public GameObject OpticsGroup;

	// Overall Hunt Score Buffer Animation page
	[Space(3),Header("Overall Hunt Page")]
	public GameObject OverAllTournamentScorePage;
	public tk2dTextMesh FirstDayScoreTextMesh;
	public tk2dTextMesh SecondDayScoreTextMesh;
	public tk2dTextMesh ThirdDayScoreTextMesh;
	public tk2dTextMesh TotalScoreTextMesh;

	public GameObject KillPopup;
	public tk2dSprite Prompt;

	private bool alreadyPaused = false;
	private bool notPaused = true;
	/// <summary>
	/// XP request consumed by FixedUpdate. increaseXPP latches true once a request has been
	/// processed, which stops the level-up branch from raising increaseXP again on later steps.
	/// </summary>
	public bool increaseXP = false;
	public bool increaseXPP = false;
	
	public GameObject TutorialCamera;
	public GameObject LevelEndCamera;
	public GameObject SkipTutorilaButton;
	/// <summary>
	/// Counts passes through the first-hunt completion block. At 200 it switches from the action
	/// camera to the screen camera.
	/// </summary>
	private int tutorialCounter;
	/// <summary>
	/// Cleared in Start once PlayerPrefs records the salt-lick tutorial as shown, which blocks that
	/// tutorial in FixedUpdate.
	/// </summary>
	private bool showSaltLickTutorial = true;

	/// <summary>
	/// Resets per-hunt state before any Start runs, so other scripts reading these statics in their
	/// Start see cleared values. It then chooses the tutorial components for area 3 only; in any
	/// other area the tutorial components keep their serialized enabled state.
	/// </summary>
	private void Awake()
	{
		Resources.UnloadUnusedAssets();
		// Fix for "Black Screen" issue
		PlayerPrefs.Save ();	
		// Statics keep their values across scene loads, so every counter and state flag from the
		// previous hunt is cleared here.
		deerKilled = 0;
		actualDeerKilled = 0;
		numDeersPresent = 0;
		isLevelUp = false;
		isLevelFailed = false;
		isPaused = false;
		isGameEnd = false;	
		isEncouragement = false;

		// Begins with all result, pause and purchase screens hidden, and the gun view and timer
		// shown.
		LevelFailedScreen.SetActive(false);		
		LevelUpScreen.SetActive(false);		
		PauseScreen.SetActive(false);
		TutorialCompleteScreen.SetActive(false);
		InGamePurchaseScreen.SetActive(false);
		TouchControl.SetActive(false);
		gunView.SetActive(true);
		GameEndScreen.SetActive(false);
		KillPopup.SetActive(false);
		EncouragementScreen.SetActive(false);
		TournamentWinScreen.SetActive(false);
		TournamentFailScreen.SetActive(false);
		Timer.SetActive(true);
		LevelEndCamera.SetActive(false);		
		
		// Level User Money and Coins.
		Storage.levelGold = 0;
		Storage.levelMoney = 0;
		
		// FixedUpdate keeps showing StartScene and hiding controls while this is true. The flag is
		// not cleared in this file.
		isSceneStart = true;
		alreadyPaused = false;
		notPaused = true;
		
		tutorialCounter = 0;
		increase_deer_kill_count = false;
		
		EncouragementScreenScript.isLevelFailed = false;
		EncouragementScreenScript.isLevelUp = false;
		
		isTournamentWin = false;
		isTournamentFailed = false;
		showOverAllHuntScorePage = false;
		
		// Tutorial Logic
		
		if(ProShopManager.ProgressionHuntNumberR3 == 0)
		{	
		// We'll Modify the GamePlay Tutorial Here 
			//(This is what happens at the start of the very very first game
			if(SnapToCenter.currentArea == 3)
			{	
				// First hunt of all (progression 0): only the gameplay tutorial runs.
				GetComponent<GamePlayTutorial>().enabled = true;
				GetComponent<SaltLickCornTutorial>().enabled = false;
				GetComponent<PauseTutorial>().enabled = false;
			}
		}
		//We're chaging the DeerPresent property in the GamePlayTutorial script and re enabling the Tutorial for the Pause Button
		//(for the 2nd Game)
		else if(ProShopManager.ProgressionHuntNumberR3 == 1 && MissionManager.Hunt_type == 1)
		{
			if(SnapToCenter.currentArea == 3)
			{
				// Second hunt with Hunt_type 1: hides the tutorial deer, runs only the pause
				// tutorial, and hides the skip button.
				GetComponent<GamePlayTutorial>().Deer.SetActive(false);
				GetComponent<GamePlayTutorial>().enabled = false;
				GetComponent<SaltLickCornTutorial>().enabled = false;			
				if(!isLevelUp && !isLevelFailed && !isPaused && !EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed)
				{
					GetComponent<PauseTutorial>().enabled = true;
				}
				else
				{
					GetComponent<PauseTutorial>().enabled = false;
				}
				SkipTutorilaButton.SetActive(false);
			}						
		}
		
		// Salt Lick-Corn Tutorial: Taken (adapted from tutrial like 'PauseTutorial') from the gameplay in the 3rd ever game the player
		// will ever play!
		else if(ProShopManager.ProgressionHuntNumberR3 == 2 && MissionManager.Hunt_type == 1)
		{
			if(SnapToCenter.currentArea == 3)
			{
				// Third hunt with Hunt_type 1: runs only the salt-lick/corn tutorial.
				GetComponent<GamePlayTutorial>().Deer.SetActive(false);
				GetComponent<GamePlayTutorial>().enabled = false;
				GetComponent<SaltLickCornTutorial>().enabled = true;
				GetComponent<PauseTutorial>().enabled = false;
				SkipTutorilaButton.SetActive(false);
			}	
		}
		else
		{
			if(SnapToCenter.currentArea == 3)
			{
				// Any other progression, or hunt type other than 1 at progression 1 or 2: every
				// tutorial is off and the tutorial deer and skip button are hidden.
				GetComponent<GamePlayTutorial>().Deer.SetActive(false);
				GetComponent<GamePlayTutorial>().enabled = false;
				GetComponent<SaltLickCornTutorial>().enabled = false;
				GetComponent<PauseTutorial>().enabled = false;
				SkipTutorilaButton.SetActive(false);
			}
		}
	}

	/// <summary>
	/// Allocates the screenshot texture at the current screen size and reads the salt-lick tutorial
	/// record from PlayerPrefs.
	/// </summary>
	private void Start()
	{
		System.GC.Collect();
		Resources.UnloadUnusedAssets();
		useGUILayout = false;
		// Keeps the device screen from dimming during play.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		width = Screen.width;
		height = Screen.height;
		// RGB24 without mipmaps, matching the full-screen ReadPixels rectangle used in
		// TakeScreenshot.
		tex = new Texture2D(width, height, TextureFormat.RGB24, false);
		actualDeerKilled = 0;
		deerKilled = 0;
		OverAllTournamentScorePage.SetActive(false);
				
		// Once the SaltLick tutorial has been shown, don't show it again
		if(PlayerPrefs.GetString("SaltCornTutorialShown") == "true")
		{
			showSaltLickTutorial = false;
		}
	}
	
	/// <summary>
	/// Captures the rendered frame into tex, then opens the share view. The time scale is zeroed
	/// during the wait and restored afterwards, so a value set by another script before the capture
	/// is kept.
	/// </summary>
	IEnumerator TakeScreenshot()
	{
        // compensate for GUI motion while the coroutine latency lags
        float prevTimeScale = Time.timeScale;
        Time.timeScale = 0.0f;

        // wait for frame to finish so we get proper screenshot
        // this way GUI can draw top-most without element fade-in which can
        // cause fuzzy screen shots in final output render
        yield return new WaitForEndOfFrame();
 
        // capture the screen
        tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
        // ReadPixels only fills the CPU copy; Apply uploads it so the material that uses tex shows
        // the new pixels.
        tex.Apply();
        // Restored before ShowSharePrompt starts, because WaitForSeconds counts scaled time and
        // would never finish at a time scale of 0.
        Time.timeScale = prevTimeScale;
 
		StartCoroutine(ShowSharePrompt(.1f));
	}
    
    /// <summary>
    /// Waits the given scaled time, then turns on the share camera and puts the captured texture on
    /// the photo frame's material.
    /// </summary>
    IEnumerator ShowSharePrompt(float time)
    {
        yield return new WaitForSeconds(time);
        FBImageShareCamera.SetActive(true);
        PhotoFrame.renderer.material.mainTexture = tex;
    }

	/// <summary>
	/// Every 5400 frames (60 × 90) it forces a garbage collection and unloads unreferenced assets.
	/// At 60 fps that is about every 90 seconds.
	/// </summary>
	private void Update()
	{
		// Mobile optimisations
		if(Time.frameCount % (60 * 90) == 0)
		{
			System.GC.Collect();
			Resources.UnloadUnusedAssets();
		}
	}

	/// <summary>
	/// Re-applies the whole layout each physics step from the static flags rather than reacting to
	/// changes. A screen turned on by another script is therefore switched back off on the next
	/// step unless the active branch also enables it.
	/// </summary>
	private void FixedUpdate()
	{	
		if(increase_deer_kill_count)
		{
			increase_deer_kill_count = false;
			// Consumes one pending kill request (see increase_deer_kill_count).
			deerKilled ++ ;
			Debug.Log("Deer Killed");
		}
		if(increaseXP)
		{
			// Latches increaseXPP before clearing the request, so the level-up branch will not ask
			// for XP again.
			increaseXPP = true;
			increaseXP = false;
			XPLevelManager.setMaxXPLevel(XPLevelManager.level);
			XPLevelManager.increaseXp = true;
			XPLevelManager.increaseXP();
		}

		if(isSceneStart)
		{
			// During the start scene the tutorial camera stays hidden. Tutorial selection below
			// runs only once isSceneStart is false.
			FPSCamera.GetComponent<OpticsScript>().enabled = true;
			LevelEndCamera.SetActive(false);
			TutorialCamera.SetActive(false);
		}
		else
		{
		// GamePlay Tutorial: PlayerPrefsCheck
			if(ProShopManager.ProgressionHuntNumberR3 == 0 || ProShopManager.ProgressionHuntNumberR3 == 1 || ProShopManager.ProgressionHuntNumberR3 == 2)
			{	
				if(!PlayerPrefs.HasKey("SaltCornTutorialShown"))
				{
					// Creates the record as "false" the first time, so the Start check in later
					// scenes has a value to compare against.
					PlayerPrefs.SetString("SaltCornTutorialShown","false");
				}
						
				
				if(SnapToCenter.currentArea == 3)
				{
					if(ProShopManager.ProgressionHuntNumberR3 == 0)
					{
						// Same progression rules as in Awake, but here the tutorial camera is also
						// turned on for the chosen tutorial.
						GetComponent<GamePlayTutorial>().enabled = true;
						GetComponent<SaltLickCornTutorial>().enabled = false;
						GetComponent<PauseTutorial>().enabled = false;
						TutorialCamera.SetActive(true);
					}
					else if(ProShopManager.ProgressionHuntNumberR3 == 1 && MissionManager.Hunt_type == 1)
					{
						GetComponent<GamePlayTutorial>().enabled = false;
						GetComponent<SaltLickCornTutorial>().enabled = false;				
						GetComponent<PauseTutorial>().enabled = true;
						TutorialCamera.SetActive(true);
					}
					else if(ProShopManager.ProgressionHuntNumberR3 == 2 && MissionManager.Hunt_type == 1 && showSaltLickTutorial)
					{
						GetComponent<GamePlayTutorial>().enabled = false;
						GetComponent<SaltLickCornTutorial>().enabled = true;
						GetComponent<PauseTutorial>().enabled = false;						
						// Saving "true" takes effect from the next scene's Start. Within this
						// scene showSaltLickTutorial stays true, so this branch keeps running on
						// every step.
						PlayerPrefs.SetString("SaltCornTutorialShown","true");
						TutorialCamera.SetActive(true);
					}
					else
					{
						// Hunts at progression 1 or 2 that do not meet the conditions above get no
						// tutorial and no tutorial camera.
						GetComponent<GamePlayTutorial>().enabled = false;
						GetComponent<SaltLickCornTutorial>().enabled	= false;
						GetComponent<PauseTutorial>().enabled = false;
						TutorialCamera.SetActive(false);
					}
				}
			}
			else
			{
				if(SnapToCenter.currentArea == 3)
				{
					// Beyond progression 2, area 3 never shows a tutorial.
					GetComponent<GamePlayTutorial>().enabled = false;
					GetComponent<SaltLickCornTutorial>().enabled = false;
					GetComponent<PauseTutorial>().enabled = false;
					TutorialCamera.SetActive(false);
				}
			}
		}

		// Tutorial End:5
		if(increaseXP)
		{
			increaseXPP = true;
			increaseXP = false;
			XPLevelManager.setMaxXPLevel(XPLevelManager.level);
			XPLevelManager.increaseXP();
		}
		if(isPaused)
		{
			// Pause layout: only the pause screen is visible, and every control, HUD item and
			// result screen is hidden.
			notPaused = true;
			TouchControl.SetActive(false);
			PauseScreen.SetActive(true);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
			
			// The stored touch vectors are zeroed before the joysticks are disabled, so the last
			// input is not left set while they are hidden.
			joystickLeft.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);
			joystickRight.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);
				
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);
			LevelEndCamera.SetActive(false);			
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
		}
		else if(isPurchasePrompt && !EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !ActionCamera.activeInHierarchy)
		{
			// The purchase screen takes this branch only when no encouragement result is pending
			// and the action camera object is inactive. Otherwise the chain falls through, and the
			// later branches or normal play handle the prompt.
			InGamePurchaseScreen.SetActive(true);
			TouchControl.SetActive(false);
			PauseScreen.SetActive(false);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
			
			joystickLeft.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);
			joystickRight.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);
				
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			LevelEndCamera.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
		}
		else if(isSceneStart)
		{		
			// Start-scene layout: StartScene shown, gameplay HUD hidden. Unlike the pause branch,
			// the mini-map and pause screen are left as they are.
			TouchControl.SetActive(false);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
		
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);		
			Timer.SetActive(false);
			StartScene.SetActive(true);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);
			LevelEndCamera.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
			
		}
		else if(isLevelUp)
		{
			// Reset Bool since only a full screen Encouragement Message shows on Tournament Level fail
			isPurchasePrompt = false;
			// XP is requested once per level-up, and never on the first hunt (progression 0),
			// which shows the tutorial-complete screen instead.
			if(!increaseXPP && ProShopManager.ProgressionHuntNumberR3 > 0)
			{
				increaseXP = true;
			}
			notPaused = true;
			TouchControl.SetActive(false);			

			// First hunt: show the tutorial-complete screen unless the previous progression number
			// was 40.
			if(ProShopManager.ProgressionHuntNumberR3 == 0 && ProShopManager.PrevProgressionHuntNumberR3 != 40)
			{
				TutorialCompleteScreen.SetActive(true);
				// While the Action Cam is on, we're entering MainMenu, so show Tut once only
				if(TutorialCamera.active)
				{	
					TutorialCamera.SetActive(false);
					
					// This Cooode just reverts the ancient damage caused by deerHurtCheck enemyDeath time.Scale = 0 or somethng!
					if(Time.timeScale != 1)
					{
						// Forces normal speed back on. With timeScale 1, fixedDeltaTime becomes
						// 0.02 × 1 = 0.02 s, which is 50 physics steps per second.
						Time.timeScale = 1;
					}		
				                    
					if(Time.timeScale == 1.0F)
					{
                		Time.fixedDeltaTime = 0.02F * Time.timeScale;
					}
					// Advances only on steps where the tutorial camera was still active on entry,
					// because the camera is switched off just above.
					tutorialCounter++;
					if(tutorialCounter >= 200)
					{
						// Looks the screen camera up by name on each trigger, so the scene must
						// contain an object named "ScreenCamera" with a tk2dCamera.
						GameObject.Find("ScreenCamera").GetComponent<tk2dCamera>().camera.enabled = true;
						tutorialCounter = 0;
						ActionCamera.SetActive(false);
					}
				}												
			}
			else if(ProShopManager.ProgressionHuntNumberR3 == 40 && MissionManager.ProgreassionHunt)
			{
				// A progression hunt at progression 40 shows the level-up screen.
				LevelUpScreen.SetActive(true);
			}
			else if(ProShopManager.ProgressionHuntNumberR3 != 0)
			{
				// Any other non-zero progression shows the level-up screen and hides the game-end
				// screen.
				LevelUpScreen.SetActive(true);
				GameEndScreen.SetActive(false);
			}
			FPSCamera.SetActive(false);
			if(ProShopManager.ProgressionHuntNumberR3 != 0)
			{
				// On the first hunt the action camera is left alone, because the tutorial-complete
				// block above turns it off after its counter reaches 200.
				ActionCamera.SetActive(false);
			}
			TutorialCamera.SetActive(false);
			OpticsGroup.SetActive(false);
			LevelFailedScreen.SetActive(false);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);			
			LevelEndCamera.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
		}
		else if(isLevelFailed)
		{
// Reset Bool since only a full screen Encouragement Message shows on Tournament Level fail
			isPurchasePrompt = false;		
			// Level-failed layout: all gameplay cameras and the optics group are off, and only
			// LevelFailedScreen is shown.
			FPSCamera.SetActive(false);
			ActionCamera.SetActive(false);
			TutorialCamera.SetActive(false);
			OpticsGroup.SetActive(false);
			
			notPaused = true;
			TouchControl.SetActive(false);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(true);
			LevelUpScreen.SetActive(false);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);	
			LevelEndCamera.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
		}
		else if(isGameEnd)
		{
			// Game end reuses LevelUpScreen. Cameras, the tutorial-complete screen and the
			// level-end camera are not changed here.
			notPaused = true;
			TouchControl.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(true);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			InGamePurchaseScreen.SetActive(false);
			EncouragementScreen.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);

		}
		else if(isEncouragement)
		{
			// Encouragement layout: only EncouragementScreen is shown. It does not reset
			// isPurchasePrompt, unlike the result branches.
			notPaused = true;			
			TouchControl.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			EncouragementScreen.SetActive(true);
			miniMap.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			InGamePurchaseScreen.SetActive(false);
			TournamentWinScreen.SetActive(false);
			TournamentFailScreen.SetActive(false);
			Timer.SetActive(false);
		}
		else if(isTournamentWin)
		{
			// Reset Bool since only a full screen Encouragement Message shows on Tournament Level fail
			isPurchasePrompt = false;
			// Tournament win: gameplay cameras are off, and the level-end camera shows the win
			// screen.
			FPSCamera.SetActive(false);
			ActionCamera.SetActive(false);
			TutorialCamera.SetActive(false);
			OpticsGroup.SetActive(false);
			notPaused = true;
			TouchControl.SetActive(false);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);			
			LevelEndCamera.SetActive(true);
			TournamentWinScreen.SetActive(true);
			TournamentFailScreen.SetActive(false);
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
		}
		else if(isTournamentFailed)
		{
			// Reset Bool since only a full screen Encouragement Message shows on Tournament Level fail
			isPurchasePrompt = false;
			// Tournament fail: the level-end camera is on, and either the fail page or the overall
			// score page is shown, depending on the two page flags.
			FPSCamera.SetActive(false);
			ActionCamera.SetActive(false);
			TutorialCamera.SetActive(false);
			OpticsGroup.SetActive(false);
			notPaused = true;
			TouchControl.SetActive(false);
			TutorialCompleteScreen.SetActive(false);
			LevelFailedScreen.SetActive(false);
			LevelUpScreen.SetActive(false);
			PauseScreen.SetActive(false);
			joystickLeft.SetActive(false);
			joystickRight.SetActive(false);
			gunView.SetActive(false);
			GameEndScreen.SetActive(false);
			miniMap.SetActive(false);
			Timer.SetActive(false);
			OpticsButton.SetActive(false);
			OpticsBattery.SetActive(false);
			EncouragementScreen.SetActive(false);
			InGamePurchaseScreen.SetActive(false);	
			LevelEndCamera.SetActive(true);	
			TournamentWinScreen.SetActive(false);						
			if(showFailedPage)
			{
				TournamentFailScreen.SetActive(true);
				OverAllTournamentScorePage.SetActive(false);
			}
			if(showOverAllHuntScorePage)
			{
				FirstDayScoreTextMesh.text = BowHunterMemory.GetPresentTournamentScoreDay1().ToString();
				// Stored day scores are cumulative, so each day's own score is the difference from
				// the previous day, clamped at 0. Example: day1 120, day2 300, day3 280 gives 120,
				// 180 and 0, with a total of 300.
				int val = BowHunterMemory.GetPresentTournamentScoreDay2() - BowHunterMemory.GetPresentTournamentScoreDay1();
				val = val >= 0 ? val : 0;
				SecondDayScoreTextMesh.text = val.ToString();
				int val2 = BowHunterMemory.GetPresentTournamentScoreDay3() - BowHunterMemory.GetPresentTournamentScoreDay2();
				val2 = val2 >= 0 ? val2 : 0;
				ThirdDayScoreTextMesh.text = val2.ToString();
				TotalScoreTextMesh.text = (BowHunterMemory.GetPresentTournamentScoreDay1() + val + val2).ToString();
				// Sets the matching flag on TournamentLevelFailed, then swaps the fail screen for
				// the score page. Because this runs after the showFailedPage block, the score page
				// wins when both flags are set.
				TournamentLevelFailed.showOverAllHuntScorePage = true;
				TournamentFailScreen.SetActive(false);
				OverAllTournamentScorePage.SetActive(true);
			}
			// If Tutorial is on when Pause is called, hide the Tutorial.
			if(TutorialCamera.active)
			{	
				TutorialCamera.SetActive(false);
			}
		}
		else
		{
			// Normal play. Outside binocular view, the purchase prompt replaces the HUD and
			// controls; otherwise the HUD and controls are restored.
			if(!TextureEdit.showBinoculars)
			{
				if(isPurchasePrompt)
				{
					InGamePurchaseScreen.SetActive(true);
					TouchControl.SetActive(false);
					joystickLeft.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);
					joystickRight.GetComponent<EasyJoystick>().JoystickTouch = new Vector2(0,0);					
					joystickLeft.SetActive(false);
					joystickRight.SetActive(false);
					gunView.SetActive(false);
					miniMap.SetActive(false);
					Timer.SetActive(false);
					EncouragementScreen.SetActive(false);
					TournamentWinScreen.SetActive(false);
					TournamentFailScreen.SetActive(false);
				}
				else if(!isPurchasePrompt)
				{
					InGamePurchaseScreen.SetActive(false);
					TouchControl.SetActive(true);
					joystickLeft.SetActive(true);
					joystickRight.SetActive(true);
					gunView.SetActive(true);
					miniMap.SetActive(true);
					Timer.SetActive(true);
					TournamentWinScreen.SetActive(false);
					TournamentFailScreen.SetActive(false);
				}
			}
			// The optics button and battery appear only while the action camera's Camera component
			// is disabled, optics are not hidden, and no purchase prompt is open.
			if(!ActionCamera.camera.enabled && !hideOpticsButton)
			{
				if(!isPurchasePrompt)
				{
					OpticsButton.SetActive(true);
					OpticsBattery.SetActive(true);
				}
				else
				{
					OpticsButton.SetActive(false);
					OpticsBattery.SetActive(false);	
				}				
			}
			else if(ActionCamera.camera.enabled || hideOpticsButton)
			{
				OpticsButton.SetActive(false);
				OpticsBattery.SetActive(false);	
			}
			
			if(!isPurchasePrompt)
			{
				// Binocular view keeps the joysticks and zoom buttons, and hides the touch area,
				// gun view, mini-map and timer.
				if(TextureEdit.showBinoculars)
				{
					TouchControl.SetActive(false);
					joystickLeft.SetActive(true);
					joystickRight.SetActive(true);
					gunView.SetActive(false);
					miniMap.SetActive(false);
					Timer.SetActive(false);
					ZoominButton.SetActive(true);
					ZoomoutButton.SetActive(true);
					TournamentWinScreen.SetActive(false);
					TournamentFailScreen.SetActive(false);
				}
				else if(!TextureEdit.showBinoculars)
				{
					// Plain gameplay view. Result, pause and purchase screens are hidden, and the
					// zoom buttons are off.
					TouchControl.SetActive(true);
					joystickLeft.SetActive(true);
					joystickRight.SetActive(true);
					gunView.SetActive(true);
					PauseScreen.SetActive(false);					
					LevelFailedScreen.SetActive(false);
					LevelUpScreen.SetActive(false);	
					GameEndScreen.SetActive(false);
					miniMap.SetActive(true);
					ZoominButton.SetActive(false);
					ZoomoutButton.SetActive(false);
					EncouragementScreen.SetActive(false);
					InGamePurchaseScreen.SetActive(false);
					TournamentWinScreen.SetActive(false);
					TournamentFailScreen.SetActive(false);
					Timer.SetActive(true);
					// Kill popup needs only isPrompt from Action Script : AS_ActionCamera.clearTargetOn : Not the popup on manager fixedUpdate
					if(isPrompt && !isPromptActive && AS_ActionCamera.clearTargetOn && Time.timeScale == 1.0f && ProShopManager.ProgressionHuntNumberR3 != 0)
					{
						// The popup shows only at normal speed, outside the first hunt, when both
						// isPrompt and AS_ActionCamera.clearTargetOn are set and no popup is
						// already showing.
						KillPopup.SetActive(true);
						
						// To Rvert Factorized.. time.scale issue
						if(Time.timeScale == 1.0F)
						{
                			Time.fixedDeltaTime = 0.02F * Time.timeScale;
						}
						
						// 0 is not used as a sprite id. For example, promptNum 0 shows sprite 5,
						// and promptNum 3 shows sprite 3.
						if(promptNum == 0)
						{
							promptNum = 5;
						}
						Prompt.SetSprite(promptNum);
						// Both triggers are cleared so the popup opens once per request.
						// isPromptActive then keeps it from reopening until it has timed out.
						isPrompt = false;
						isPromptActive = true;
						AS_ActionCamera.clearTargetOn = false;
					}
				
					if(isPromptActive)
					{
						promptCounter ++ ;
						// Hides the popup after 100 physics steps, which is 2 seconds at a
						// fixedDeltaTime of 0.02. The counter only advances while this
						// normal-play, non-binocular view is active.
						if(promptCounter == 100)
						{
							isPromptActive = false;
							KillPopup.SetActive(false);
							promptCounter = 0;
						}
					}
				}
			}
		}
	}
	
	/// <summary>
	/// On quit, the end time is saved only when PlayerEnergyLevel is below 10.
	/// </summary>
	public void OnApplicationQuit()
	{
		if(ProShopManager.PlayerEnergyLevel < 10)
		{
			ProShopManager.SetEndTime();
		}
	}
	
	/// <summary>
	/// Same energy check as on quit. Called from OnApplicationPause when the app is paused.
	/// </summary>
	public void OnPauseApplication()
	{
		if(ProShopManager.PlayerEnergyLevel < 10)
		{
			ProShopManager.SetEndTime();
		}
	}

	void OnApplicationPause(bool pauseStatus)
	{
		// Only the move into the paused state records a time; resuming does nothing here.
		if(pauseStatus)
		{
			OnPauseApplication();
		}
	}

	/// <summary>
	/// Losing focus always records the end time, with no energy check, unlike the pause and quit
	/// handlers.
	/// </summary>
	public void OnApplicationFocus(bool focusStatus)
	{
		if(!focusStatus)
		{
			ProShopManager.SetEndTime();
		}
	}	
}
