/*
 * Runs the in-hunt touch controls for the bow player. On each frame where the mouse or touch first
 * goes down, Update turns EasyButton presses into zoom, shoot, thermal, food-throw, optics, jump
 * and pause actions, and it also keeps the arrow, food and battery HUD in step. Start loads the
 * arrow count and thermal battery state and decides from the hunt's player-position tables whether
 * the jump button is shown. Update works in a fixed order: purchase-prompt polling, a forced reset
 * while a prompt is open, thermal drain, input handling, a second reset for level-end or prompt
 * states, and finally the aim-speed cycle. Many counters and flags are public static, so they are
 * shared with any script rather than held per instance.
 */
using UnityEngine;
using System.Collections;

public class PlayerControlScript : MonoBehaviour {
	
	public EasyButton zoom;
	public EasyButton pauseButton;
	public EasyButton shootButton;
	public Texture2D[] shootButtonTexture;
	public EasyButton thermalButton;
	public EasyButton thermalBattery;
	/// <summary>
	/// Seconds of thermal use per battery icon frame. Start sets it to 45 / 10 = 4.5.
	/// </summary>
	private float total_thermal_battery_time;
	/// <summary>
	/// Indexed by thermalBatteryFrameCounter, which runs from 0 to 9, so the array needs at least
	/// ten entries.
	/// </summary>
	public Texture2D[] thermalBatteryTexture;
	/// <summary>
	/// Seconds gathered toward the next battery frame. It is reset to 0 at each frame step.
	/// </summary>
	public static float thermalBatteryCounter;
	/// <summary>
	/// While true in a non-tutorial hunt, the thermal view stays on and the battery drains each
	/// frame.
	/// </summary>
	public bool thermalButtonClicked;
	/// <summary>
	/// Current battery icon frame, 0 to 9. A value of 9 means drained: the thermal button then
	/// opens a purchase prompt instead of turning thermal on.
	/// </summary>
	public static int thermalBatteryFrameCounter;
	/// <summary>
	/// One-shot request to spend a battery. The thermal block sets it, and the spend step at the
	/// top of the next Update consumes it.
	/// </summary>
	public bool decreaseThermalBattery;
	/// <summary>
	/// Working copy of ProShopManager.thermalBatteryCount. It is written back to the shop and to
	/// BowHunterMemory whenever a battery is spent.
	/// </summary>
	public static int thermal_battery_number = 0;
	
	public EasyButton saltlickButton;
	public EasyButton cornButton;
	
	public EasyButton OpticsButton;
	public EasyButton ZoominButton;
	public EasyButton ZoomoutButton;
	
	public GameObject SaltLickButtonObject;
	public GameObject CornButtonObject;
	
	public GameObject SaltLickNumber;
	public GameObject CornNumber;
	
	public GameObject SaltLickIcon;
	public GameObject CornIcon;
	public GameObject ArrowIcon;
	
	public GameObject playerCamera;
	public GameObject bowCamera;

    public GameObject thermalCamera;
	
	/// <summary>
	/// Taken in Start from the object tagged Player. Update uses it every frame, so that object and
	/// its GunHanddle must exist before the first Update.
	/// </summary>
	private GunHanddle gunHanddle;
	private bool isShotReady;
	
	private GameObject player;
	private int i;
	
	public GameObject ArrowCounter;
	public GameObject ArrowCounterBG;
	
	/// <summary>
	/// Arrows left of the equipped type. CountArrows fills it and each real shot lowers it by one
	/// and saves it.
	/// </summary>
	public static int ArrowCount;
	public static int arrowsFired;
	
	/// <summary>
	/// One-shot request to advance the aim speed multiplier. The last block of Update clears it
	/// when it acts on it.
	/// </summary>
	public static bool isAimSpeedMultiplier;
	public GameObject aimSpeedMultiplier;
	
	public GameObject aimJoystick;
	
	public GameObject jumpButton;
	
	public EasyButton jumButtonEasy;
	
	private int speedmultiplierCounter;
	private bool speedmultiplierMore;
	/// <summary>
	/// Exactly one of these three flags is true at a time. They choose the joystick speed restored
	/// after idling: 26 for 1x, 39 for 2x and 52 for 4x.
	/// </summary>
	private bool is1xMulti;
	private bool is2xMulti;
	private bool is4xMulti;
	
	/// <summary>
	/// Switches purchase polling from the low-arrow phase (3 or fewer arrows, 10 frames) to the
	/// empty phase (0 arrows, 50 frames).
	/// </summary>
	private bool checkArrowStart;
	/// <summary>
	/// Makes the jump move happen only once per scene start. Start sets it back to false.
	/// </summary>
	public static bool isJumped;
	
	/// <summary>
	/// Counts frames that meet the prompt conditions in the current polling phase.
	/// </summary>
	public static int arrow_count_prompt;
    
    public GameObject ActionCamera;

	
	/// <summary>
	/// When true, both polling phases stop counting. A shot in a non-tutorial hunt sets it back to
	/// false.
	/// </summary>
	public static bool ingamepurchase_close;
	
	
	//IN GAME PURCHASE PROMPT
	System.Collections.IEnumerator WaitForInGamePurchase(float time, int currentArea)
	{
		// Waits the given seconds, then checks the level-up and level-failed flags again. If
		// either flag was set during the wait, no prompt opens. Otherwise it opens the purchase
		// prompt at currentArea, with both isLeft and isRight cleared. Callers pass 1 for salt
		// lick, 2 for arrows, 3 for corn and 6 for thermal.
		yield return new WaitForSeconds(time);
	    if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
	    {
			InGamePurchaseSnapToCenter.currentArea = currentArea;
			InGamePurchaseSnapToCenter.isLeft = false;
			InGamePurchaseSnapToCenter.isRight = false;
			GameManager.isPurchasePrompt = true;
			arrow_count_prompt = 0;
		}
	}
	
	
	/// <summary>
	/// Sets up per-scene state. It must run before Update, because it fetches gunHanddle and sets
	/// the thermal frame index that Update uses to pick a texture.
	/// </summary>
	void Start () {
		arrowsFired = 0;
		CountArrows();
		isShotReady = false;
		player = GameObject.FindWithTag("Player");
		gunHanddle = player.GetComponent<GunHanddle>();
		
		// With no arrows the shoot button is activated and the counter is fully opaque. Otherwise
		// the button is not activated and the counter is dimmer.
		if(ArrowCount == 0)
		{
			shootButton.isActivated = true;
			ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
			ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
		}
		else
		{
			shootButton.isActivated = false;
			ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
			ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
		}
		
		playerCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
		
		
		thermalCamera.SetActive(false);
		playerCamera.GetComponent<PP_SinCity>().enabled = false;
		total_thermal_battery_time = 45; //in seconds
		//You need to divide this number by 10, becz it has 10 textures.
		total_thermal_battery_time = total_thermal_battery_time/10;
		
		// The drain counter always starts at zero, so a resumed battery frame gets its full 4.5
		// seconds again.
		thermalBatteryCounter = 0;
		thermalButtonClicked = false;
		
		
		thermal_battery_number = ProShopManager.thermalBatteryCount;
		
		// With no batteries the frame is forced to 9, the drained icon, so the thermal button goes
		// straight to the purchase path. Otherwise the saved frame from BowHunterMemory is
		// resumed.
		if(thermal_battery_number == 0)
		{
			thermalBatteryFrameCounter = 9;
		}
		else
		{
			thermalBatteryFrameCounter = BowHunterMemory.GetThermalTime();
		}
		
		isAimSpeedMultiplier = false;
		
		speedmultiplierCounter = 0;
		speedmultiplierMore = false;
		// The aim speed starts at the 1x setting, matching the joystick speed of 26 used
		// elsewhere.
		is1xMulti = true;
		is2xMulti = false;
		is4xMulti = false;
		
		checkArrowStart = false;
		
		// Areas 1 and 2 have empty branches, so the jump button keeps whatever active state the
		// scene gave it.
		if(SnapToCenter.currentArea == 1)
		{
			
		}
		if(SnapToCenter.currentArea == 2)
		{
			
		}
		// For area 3, the position string for the current hunt is trimmed and compared with
		// "treestand", and the jump button is shown only on a match. Hunt numbers are 1-based:
		// ProgressionHuntNumberR3 = 2 reads PlayerLocation[1]. Only the progression branch checks
		// that the number is above zero, so the cash and invitational numbers must be at least 1.
		if(SnapToCenter.currentArea == 3)
		{
			if(MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR3 > 0)//PROGRESSION
			{
				if(ProgressionHuntManagerR3.PlayerLocation[(ProShopManager.ProgressionHuntNumberR3)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 2)//CASH
			{
				if(HuntListStringCSVR3.CashHuntPlayerPosition[(ProShopManager.cash_hunt_numberR3)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 3)//INVITATIONAL
			{
				if(HuntListStringCSVR3.InvitationalHuntPlayerPosition[(ProShopManager.Invitational_Hunt_NumberR3)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 4)//FULL TOURNAMENT
			{
				// Day flags are checked in order against the string "YES", and the first match
				// picks the position table. If no day flag matches, the jump button is left
				// unchanged.
				if(FullTournamentInitializer.isTournamentDay1 == "YES")
				{
					if(FullTournamentParser.day1Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
				else if(FullTournamentInitializer.isTournamentDay2 == "YES")
				{
					if(FullTournamentParser.day2Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
				else if(FullTournamentInitializer.isTournamentDay3 == "YES")
				{
					if(FullTournamentParser.day3Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
			}
		}
		// Same logic as area 3 but using the R4 tables and hunt numbers.
		if(SnapToCenter.currentArea == 4)
		{
			if(MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR4 > 0)//PROGRESSION
			{
				if(ProgressionHuntManagerR4.PlayerLocation[(ProShopManager.ProgressionHuntNumberR4)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 2)//CASH
			{
				if(HuntListStringCSVR4.CashHuntPlayerPosition[(ProShopManager.cash_hunt_numberR4)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 3)//INVITATIONAL
			{
				if(HuntListStringCSVR4.InvitationalHuntPlayerPosition[(ProShopManager.Invitational_Hunt_NumberR4)-1].Trim().Equals("treestand"))
				{
					jumpButton.SetActive(true);
				}
				else
				{
					jumpButton.SetActive(false);
				}
			}
			else if(MissionManager.Hunt_type == 4)//FULL TOURNAMENT
			{
				if(FullTournamentInitializer.isTournamentDay1 == "YES")
				{
					if(FullTournamentParser.day1Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
				else if(FullTournamentInitializer.isTournamentDay2 == "YES")
				{
					if(FullTournamentParser.day2Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
				else if(FullTournamentInitializer.isTournamentDay3 == "YES")
				{
					if(FullTournamentParser.day3Positions[BowHunterMemory.GetTournamentHuntNum()-1].Trim().Equals("treestand"))
					{
						jumpButton.SetActive(true);
					}
					else
					{
						jumpButton.SetActive(false);
					}
				}
			}
		}
		
		isJumped = false;
	}
	
	/// <summary>
	/// Loads ArrowCount from the shop count for the equipped arrow type, 1 to 18. Any other
	/// arrowEquipped value leaves ArrowCount unchanged, because the field is static and keeps its
	/// last value.
	/// </summary>
	public static void CountArrows()
	{
		switch(ProShopManager.arrowEquipped)
		{
			case 1: ArrowCount = ProShopManager.Arrow1Count; break;	
			case 2: ArrowCount = ProShopManager.Arrow2Count; break;
			case 3: ArrowCount = ProShopManager.Arrow3Count; break;
			case 4: ArrowCount = ProShopManager.Arrow4Count; break;
			case 5: ArrowCount = ProShopManager.Arrow5Count; break;
			case 6: ArrowCount = ProShopManager.Arrow6Count; break;
			case 7: ArrowCount = ProShopManager.Arrow7Count; break;
			case 8: ArrowCount = ProShopManager.Arrow8Count; break;
			case 9: ArrowCount = ProShopManager.Arrow9Count; break;
			case 10: ArrowCount = ProShopManager.Arrow10Count; break;	
			case 11: ArrowCount = ProShopManager.Arrow11Count; break;
			case 12: ArrowCount = ProShopManager.Arrow12Count; break;
			case 13: ArrowCount = ProShopManager.Arrow13Count; break;
			case 14: ArrowCount = ProShopManager.Arrow14Count; break;
			case 15: ArrowCount = ProShopManager.Arrow15Count; break;
			case 16: ArrowCount = ProShopManager.Arrow16Count; break;
			case 17: ArrowCount = ProShopManager.Arrow17Count; break;
			case 18: ArrowCount = ProShopManager.Arrow18Count; break;	
		}
	}
	
	/// <summary>
	/// Runs once per frame. Later steps override earlier ones in the same frame, so moving a block
	/// changes which state wins.
	/// </summary>
	void Update () {
		// Polling runs only after the scene has started and while no prompt is open.
		if(!GameManager.isSceneStart && !GameManager.isPurchasePrompt)
		{
			//IN GAME PURCHASE PROMPT
			if(!checkArrowStart)
			{
		    // The low-arrow phase counts frames that meet every condition: 3 or fewer arrows, not
		    // closed, action camera off, no level-end screen, a non-tutorial hunt, and deer
		    // placed. The counter is not reset on frames that fail, so the 10 frames need not be
		    // consecutive.
		    if(ArrowCount <= 3 && !ingamepurchase_close && !GameManager.isPurchasePrompt && !ActionCamera.camera.enabled && !EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed
														 && ProShopManager.ProgressionHuntNumberR3 != 0 && RandomPopuliser.deersPlaced)
		    {
		        arrow_count_prompt ++;
		        // On the 10th counted frame the arrow prompt is scheduled and polling moves to the
		        // empty phase. If a level has ended, it instead marks polling closed until the
		        // next shot.
		        if(arrow_count_prompt >= 10)
		        {
						if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
						{
							 StartCoroutine(WaitForInGamePurchase(0.005f, 2));
							arrow_count_prompt = 0;
							checkArrowStart = true;
						}
						else
						{
							GameManager.isPurchasePrompt = false;
							ingamepurchase_close = true;
							arrow_count_prompt = 0;
							checkArrowStart = true;
						}
		        }
		    }
			// Having more than 3 arrows skips the low-arrow phase entirely, going straight to the
			// empty phase.
			if(ArrowCount > 3)
			{
				arrow_count_prompt = 0;
				checkArrowStart = true;
			}
			}
			else
			{
			// The empty phase has no one-time latch. After a prompt it can fire again after
			// another 50 counted frames if the count is still zero and polling is not closed.
			if(ArrowCount == 0 && !ingamepurchase_close && !GameManager.isPurchasePrompt && !ActionCamera.camera.enabled && !EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed
														 && ProShopManager.ProgressionHuntNumberR3 != 0 && RandomPopuliser.deersPlaced)//THIS MEANS YOU ARROW COUNTER IS ZERO
			{
				arrow_count_prompt ++;
				if(arrow_count_prompt >= 50)
				{
						if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
						{
							 StartCoroutine(WaitForInGamePurchase(0.005f, 2));
							arrow_count_prompt = 0;
						}
						else
						{
							GameManager.isPurchasePrompt = false;
							ingamepurchase_close = true;
							arrow_count_prompt = 0;
						}
				}
			}
			if(ArrowCount > 0)
			{
				arrow_count_prompt = 0;	
			}
			}
		}
		
		// While a prompt is open, this forces zoom off, both filters off and the thermal view
		// hidden on every frame.
		if(GameManager.isPurchasePrompt)
		{
			gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
			playerCamera.GetComponent<PP_SinCity>().enabled = false;
			playerCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
			
			
			thermalCamera.SetActive(false);
			// The bow is sent back to Idle only when it is not already idling, and the joystick
			// speed is restored only in that case. The same pattern repeats throughout Update.
			if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
			{
				gunHanddle.CurrentGun.transform.animation.Play("Idle");
				if(is1xMulti)
				{
					aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
				}
				else if(is2xMulti)
				{
					aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
				}
				else if(is4xMulti)
				{
					aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
				}
			}
		}
		
		// A hunt number of 0 is treated as the tutorial: the arrow counter is hidden. In other
		// hunts the counter background and arrow icon are fully opaque while the shoot button is
		// activated, and half transparent otherwise.
		if(ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			ArrowCounterBG.SetActive(false);
			ArrowCounter.SetActive(false);
		}
		else if(ProShopManager.ProgressionHuntNumberR3 > 0)
		{
			if(shootButton.isActivated)
			{
				ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
				ArrowIcon.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,1f);
			}
			else
			{
				ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
				ArrowIcon.GetComponent<tk2dSprite>().color = new Color(1f,1f,1f,0.5f);
			}
		}
		
		
		// Spends one battery. If batteries remain, the frame goes back to 0, full. If that was the
		// last one, the frame stays at 9. For example, 2 batteries become 1 with frame 0, while 1
		// battery becomes 0 with frame still 9.
		if(decreaseThermalBattery)
		{
			decreaseThermalBattery = false;
			if(thermal_battery_number > 0)
			{
				thermal_battery_number -= 1;
				if(thermal_battery_number > 0)
				{
					thermalBatteryFrameCounter = 0;
				}
				ProShopManager.thermalBatteryCount = thermal_battery_number;
				BowHunterMemory.SetThermalEquipped(ProShopManager.thermalBatteryCount);
			}
		}
	    // Refreshed every frame from the current battery frame, so any change to the counter shows
	    // at once.
	    thermalBattery.NormalTexture = thermalBatteryTexture[thermalBatteryFrameCounter];
		
		
		// Thermal drain applies only outside the tutorial. The tutorial toggles thermal directly
		// in the input block.
		if(ProShopManager.ProgressionHuntNumberR3 > 0)
		{
			if(thermalButtonClicked)
			{
				//enables thermal
				playerCamera.GetComponent<PP_SinCity>().enabled = true;
				thermalCamera.SetActive(true);
				
				// Thermal drain: total_thermal_battery_time is 45 / 10 = 4.5. The counter grows by
				// deltaTime and must reach 4.5, so each battery frame lasts about 4.5 seconds of
				// thermal use.
				thermalBatteryCounter += Time.deltaTime;
				
				
				
				
				// Each 4.5-second step moves to the next frame, up to 9. Starting from frame 0,
				// nine steps, about 40.5 seconds of use, reach 9. At that point a battery spend is
				// requested and thermal turns off, so on the next frame the else branch hides the
				// view and the spend runs.
				if(thermalBatteryCounter >= total_thermal_battery_time)
				{
					if(thermalBatteryFrameCounter < 9)
					{
						thermalBatteryFrameCounter++;
					}
					
					thermalBatteryCounter = 0;
					
					if(thermalBatteryFrameCounter >= 9)//when the icon changes to 9 (for latest icon), that means it is the last icon. there's no icon 10 and transparent led.
					{
						decreaseThermalBattery = true;
						thermalButtonClicked = false;
					}
				}
			}
			else if(!thermalButtonClicked)
			{
				thermalCamera.SetActive(false);
				playerCamera.GetComponent<PP_SinCity>().enabled = false;
			}
		}
		
		
		// HUD numbers are rewritten every frame from the shared counts.
		ArrowCounter.GetComponent<TextMesh>().text = ArrowCount.ToString();
		if(SaltLickNumber != null)
		{
			SaltLickNumber.GetComponent<TextMesh>().text = ThrowFood.saltlickNumber.ToString();
		}
		if(CornNumber != null)
		{
			CornNumber.GetComponent<TextMesh>().text = ThrowFood.cornNumber.ToString();
		}
		// Food buttons, counts and icons are shown only while the ThrowFood component on the
		// player camera is enabled. Jumping disables it, which keeps them hidden afterwards.
		if(playerCamera.GetComponent<ThrowFood>().enabled)
		{
			saltlickButton.active = true;
			SaltLickNumber.active = true;
			SaltLickIcon.SetActive(true);
			cornButton.active = true;
			CornNumber.SetActive(true);
			CornIcon.SetActive(true);
		}
		else
		{
          	saltlickButton.active = false;
			SaltLickNumber.active = false;
			SaltLickIcon.SetActive(false);
          	cornButton.active = false;
			CornNumber.SetActive(false);
			CornIcon.SetActive(false);
		}
		// Buttons are read only on the frame the press begins. Each handled button is set back to
		// Up so one press is acted on once.
		if(Input.GetMouseButtonDown(0))
		{
			// Pause sets GameManager.isPaused, drops zoom and the thermal view, and deactivates
			// the shoot button with a dim counter.
			if(pauseButton.buttonState == EasyButton.ButtonState.Down)
			{
				pauseButton.buttonState = EasyButton.ButtonState.Up;
				GameManager.isPaused = true;
				pauseButton.buttonState = EasyButton.ButtonState.Up;
				gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
        		playerCamera.GetComponent<PP_SinCity>().enabled = false;
				
				
				thermalCamera.SetActive(false);
				if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
				{
					gunHanddle.CurrentGun.transform.animation.Play("Idle");
					if(is1xMulti)
					{
						aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
					}
					else if(is2xMulti)
					{
						aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
					}
					else if(is4xMulti)
					{
						aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
					}
				}
				ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
		        ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
				shootButton.isActivated = false;
			}
			// Records salt lick as the chosen food. With none left it schedules the salt lick
			// purchase prompt. Otherwise it clears any open prompt, and it throws only when
			// ThrowFood allows it and at least one remains.
			if(saltlickButton.buttonState == EasyButton.ButtonState.Down)
			{
				saltlickButton.buttonState = EasyButton.ButtonState.Up;
				ThrowFood.food_name = "saltlick";
				if(ThrowFood.saltlickNumber == 0)
				{
					//IN GAME PURCHASE
					gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
					if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
					{
						gunHanddle.CurrentGun.transform.animation.Play("Idle");
						if(is1xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
						}
						else if(is2xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
						}
						else if(is4xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
						}
					}
					saltlickButton.buttonState = EasyButton.ButtonState.Up;
					
						if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
						{
							StartCoroutine(WaitForInGamePurchase(0.05f, 1));
						}
				}
				else
				{
					saltlickButton.buttonState = EasyButton.ButtonState.Up;
					GameManager.isPurchasePrompt = false;
				}
				
				if(ThrowFood.canThrow && ThrowFood.saltlickNumber > 0)
				{
					saltlickButton.buttonState = EasyButton.ButtonState.Up;
					ThrowFood.throw_food = true;
				}
			}
			
			
			// The jump hides the jump and food controls, then moves the player once by a local
			// offset: (3, 0, 3) in area 1 and (6, 0, 6) in areas 2 to 4. It marks the player as
			// off the treestand and disables ThrowFood.
			if(jumButtonEasy.buttonState == EasyButton.ButtonState.Down)
			{
				jumButtonEasy.buttonState = EasyButton.ButtonState.Up;
				jumpButton.SetActive(false);
				
				SaltLickNumber.SetActive(false);
				CornNumber.SetActive(false);
				SaltLickButtonObject.SetActive(false);
				CornButtonObject.SetActive(false);
				
				if(SnapToCenter.currentArea == 1)
				{
					if(!isJumped)
					{
						player.transform.localPosition += new Vector3(3.0f,0.0f,3.0f);
						isJumped = true;
						DeerAIScript.isPlayerOnTreestand = false;
					}
				}
				else if(SnapToCenter.currentArea == 2)
				{
					
					if(!isJumped)
					{
						player.transform.localPosition += new Vector3(6.0f,0.0f,6.0f);
						isJumped = true;
						DeerAIScript.isPlayerOnTreestand = false;
					}
				}
				else if(SnapToCenter.currentArea == 3)
				{
					
					if(!isJumped)
					{
						player.transform.localPosition += new Vector3(6.0f,0.0f,6.0f);
						isJumped = true;
						DeerAIScript.isPlayerOnTreestand = false;
					}
				}
				else if(SnapToCenter.currentArea == 4)
				{
					if(!isJumped)
					{
						player.transform.localPosition += new Vector3(6.0f,0.0f,6.0f);
						isJumped = true;
						DeerAIScript.isPlayerOnTreestand = false;
					}
				}
				playerCamera.GetComponent<ThrowFood>().enabled = false;
			}
			
			// Same flow as salt lick, but for corn and using prompt area 3.
			if(cornButton.buttonState == EasyButton.ButtonState.Down)
			{
				ThrowFood.food_name = "corn";
				cornButton.buttonState = EasyButton.ButtonState.Up;
				if(ThrowFood.cornNumber == 0)
				{
					//IN GAME PURCHASE
					gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
					if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
					{
						gunHanddle.CurrentGun.transform.animation.Play("Idle");
						if(is1xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
						}
						else if(is2xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
						}
						else if(is4xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
						}
					}
					cornButton.buttonState = EasyButton.ButtonState.Up;

						if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
						{
							StartCoroutine(WaitForInGamePurchase(0.05f, 3));
						}
				}
				else
				{
					cornButton.buttonState = EasyButton.ButtonState.Up;
					GameManager.isPurchasePrompt = false;
				}
				
				if(ThrowFood.canThrow && ThrowFood.cornNumber > 0)
				{
					cornButton.buttonState = EasyButton.ButtonState.Up;
					ThrowFood.throw_food = true;
				}
			}
			
			
			// Sets a shared request flag. The tutorial click count rises only while the tutorial
			// allows optics clicks.
			if(OpticsButton.buttonState == EasyButton.ButtonState.Down)
			{
				OpticsButton.buttonState = EasyButton.ButtonState.Up;
				OpticsScript.OpticsPressed = true;
				
				if(GamePlayTutorial.canClickOptics)
				{
					GamePlayTutorial.opticsClickCount ++;
				}
			}
			// Zoom in and zoom out are kept mutually exclusive, so the last button pressed
			// decides.
			if(ZoominButton.buttonState == EasyButton.ButtonState.Down)
			{
				ZoominButton.buttonState = EasyButton.ButtonState.Up;
				OpticsScript.zoomin = true;
				OpticsScript.zoomout = false;
			}
			if(ZoomoutButton.buttonState == EasyButton.ButtonState.Down)
			{
				ZoomoutButton.buttonState = EasyButton.ButtonState.Up;
				OpticsScript.zoomin = false;
				OpticsScript.zoomout = true;
			}
			
			
			// In real hunts, gunHanddle.Zoom toggles the state, and Zooming is read afterwards to
			// pick the branch. Entering zoom plays Zoom clamped so the final pose holds, sets
			// speed 26 regardless of the multiplier if the animation was not already playing, and
			// activates shoot. Leaving zoom idles the bow and sets shoot activation from whether
			// arrows are zero.
			if(zoom.buttonState == EasyButton.ButtonState.Down)
			{
				zoom.buttonState = EasyButton.ButtonState.Up;
				if(ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					gunHanddle.Zoom();
					if(gunHanddle.Guns[gunHanddle.GunIndex].Zooming)
					{
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Zoom"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Zoom");
							gunHanddle.CurrentGun.transform.animation["Zoom"].wrapMode = WrapMode.ClampForever;
							
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
						}
						shootButton.isActivated = true;
						ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
						ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
					}
					else
					{
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Idle");
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
						}
						
						if(ArrowCount == 0)
						{
							shootButton.isActivated = true;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
						}
						else
						{
							shootButton.isActivated = false;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
						}
					}
				}
				else if(ProShopManager.ProgressionHuntNumberR3 == 0 && GamePlayTutorial.canClickAim)
				{
					GamePlayTutorial.aimClicked = !GamePlayTutorial.aimClicked;
					GamePlayTutorial.aimClickCount ++;
					gunHanddle.Zoom();
					if(gunHanddle.Guns[gunHanddle.GunIndex].Zooming)
					{
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Zoom"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Zoom");
							gunHanddle.CurrentGun.transform.animation["Zoom"].wrapMode = WrapMode.ClampForever;
						}
						
						shootButton.isActivated = true;
						ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
						ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
						aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
					}
					else
					{
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Idle");
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
						}
					}
				}
			}
			// In real hunts a press reopens purchase polling. With arrows left it uses one and
			// saves the new count to the slot for the equipped type, using the same 1 to 18
			// mapping as CountArrows. It counts a shot fired, but gunHanddle.Shoot is called only
			// when zoomed. For example, 5 arrows and an unzoomed press give 4 arrows, one more
			// fired, and no Shoot call.
			if(shootButton.buttonState == EasyButton.ButtonState.Down)
			{
				shootButton.buttonState = EasyButton.ButtonState.Up;
				if(ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					ingamepurchase_close = false;
					if(ArrowCount > 0)
		        	{
						ArrowCount -= 1;	//ARROW COUNTER		
		          		switch(ProShopManager.arrowEquipped)
						{
							case 1: BowHunterMemory.SetArrow1Counter(ArrowCount); break;
							case 2: BowHunterMemory.SetArrow2Counter(ArrowCount); break;
							case 3: BowHunterMemory.SetArrow3Counter(ArrowCount); break;
							case 4: BowHunterMemory.SetArrow4Counter(ArrowCount); break;
							case 5: BowHunterMemory.SetArrow5Counter(ArrowCount); break;
							case 6: BowHunterMemory.SetArrow6Counter(ArrowCount); break;
							case 7: BowHunterMemory.SetArrow7Counter(ArrowCount); break;
							case 8: BowHunterMemory.SetArrow8Counter(ArrowCount); break;
							case 9: BowHunterMemory.SetArrow9Counter(ArrowCount); break;
							case 10: BowHunterMemory.SetArrow10Counter(ArrowCount); break;	
							case 11: BowHunterMemory.SetArrow11Counter(ArrowCount); break;
							case 12: BowHunterMemory.SetArrow12Counter(ArrowCount); break;
							case 13: BowHunterMemory.SetArrow13Counter(ArrowCount); break;
							case 14: BowHunterMemory.SetArrow14Counter(ArrowCount); break;
							case 15: BowHunterMemory.SetArrow15Counter(ArrowCount); break;
							case 16: BowHunterMemory.SetArrow16Counter(ArrowCount); break;
							case 17: BowHunterMemory.SetArrow17Counter(ArrowCount); break;
							case 18: BowHunterMemory.SetArrow18Counter(ArrowCount); break;	
						}
		          		
						arrowsFired ++;
						
						if(gunHanddle.Guns[gunHanddle.GunIndex].Zooming)
						{
							shootButton.buttonState = EasyButton.ButtonState.Up;
							gunHanddle.Shoot();
							gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
							
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
						}
						
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Idle");
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
						}
						if(ArrowCount == 0)
						{
							shootButton.isActivated = true;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
						}
						else
						{
							shootButton.isActivated = false;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
						}
					}
					else if(ArrowCount == 0)
					{
						shootButton.buttonState = EasyButton.ButtonState.Up;
						
							if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
							{
								 StartCoroutine(WaitForInGamePurchase(0.05f, 2));
							}
						gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
						if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
						{
							gunHanddle.CurrentGun.transform.animation.Play("Idle");
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
						}
						if(ArrowCount == 0)
						{
							shootButton.isActivated = true;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
						}
						else
						{
							shootButton.isActivated = false;
							ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
							ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
						}
					}
				}
				else if(ProShopManager.ProgressionHuntNumberR3 == 0)
				{
					arrowsFired ++;
					if(GamePlayTutorial.canClickShoot)
					{
					GamePlayTutorial.aimClicked = false;
					if(gunHanddle.Guns[gunHanddle.GunIndex].Zooming)
					{
						shootButton.buttonState = EasyButton.ButtonState.Up;
						gunHanddle.Shoot();
						gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
					}
					if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
					{
						gunHanddle.CurrentGun.transform.animation.Play("Idle");
						if(is1xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
						}
						else if(is2xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
						}
						else if(is4xMulti)
						{
							aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
						}
					}
					}
				}
			}
			// In real hunts, pressing while thermal is hidden starts the drain if the battery
			// frame is below 9, and otherwise schedules the thermal purchase prompt. Pressing
			// while thermal is visible stops it. The drain block already ran this frame, so the
			// change shows on the next Update.
			if(thermalButton.buttonState == EasyButton.ButtonState.Down)
			{
				thermalButton.buttonState = EasyButton.ButtonState.Up;
				if(ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					if(!thermalCamera.activeInHierarchy)
					{
						if(thermalBatteryFrameCounter < 9)
					{
						thermalButtonClicked = true;
					}
					else if(thermalBatteryFrameCounter >= 9)//no thermal battery..
					{
						//IN GAME PURCHASE
						gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
			            if(!gunHanddle.CurrentGun.transform.animation.IsPlaying("Idle"))
			            {
			                gunHanddle.CurrentGun.transform.animation.Play("Idle");
							if(is1xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
							}
							else if(is2xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
							}
							else if(is4xMulti)
							{
								aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
							}
			            }
						thermalButton.buttonState = EasyButton.ButtonState.Up;

							if(!EncouragementScreenScript.isLevelUp && !EncouragementScreenScript.isLevelFailed && !GameManager.isLevelUp && !GameManager.isLevelFailed)
							{
								 StartCoroutine(WaitForInGamePurchase(0.05f, 6));
							}
					}
					}
					else
					{
						thermalButtonClicked = false;
					}
					thermalButton.buttonState = EasyButton.ButtonState.Up;
					playerCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
				}
				else if(ProShopManager.ProgressionHuntNumberR3 == 0 && GamePlayTutorial.canClickThermal)
				{
					GamePlayTutorial.thermalClickCount ++;
					thermalCamera.active = !thermalCamera.active;
					playerCamera.GetComponent<PP_SinCity>().enabled = !playerCamera.GetComponent<PP_SinCity>().enabled;
					playerCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
					if(thermalCamera.active)
					{
						GamePlayTutorial.thermalClicked = true;
					}
					else if(!thermalCamera.active)
					{
						GamePlayTutorial.thermalClicked = false;
					}
				}
			}
		}
		// Runs after the thermal block, so if that block turned the thermal view back on this
		// frame, it is hidden again here. It also sets shoot activation and counter alpha from
		// whether arrows are zero.
		if(GameManager.isLevelFailed || GameManager.isLevelUp || GameManager.isPurchasePrompt || GameManager.isEncouragement)
		{
			gunHanddle.Guns[gunHanddle.GunIndex].Zooming = false;
			playerCamera.GetComponent<PP_SinCity>().enabled = false;
			playerCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
			
			
			thermalCamera.SetActive(false);
			if(ArrowCount == 0)
			{
				shootButton.isActivated = true;
				ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,255f);
				ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,255f);
			}
			else
			{
				shootButton.isActivated = false;
				ArrowCounter.GetComponent<TextMesh>().color = new Color(0,0,0,100f);
				ArrowCounterBG.GetComponent<tk2dSprite>().color = new Color(255f,255f,255f,100f);
			}
		}
		
		
		// Each request cycles the sprite 10 to 11 to 12 and back to 10, with joystick speeds 26,
		// 39 and 52 and the matching flag. Any other sprite id only records MultiplierClicked.
		if(isAimSpeedMultiplier)
		{
			isAimSpeedMultiplier = false;
			GamePlayTutorial.MultiplierClicked = true;
			if(aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId == 10)
			{
				aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId = 11;
				aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(39,39);
				is1xMulti = false;
				is2xMulti = true;
				is4xMulti = false;
			}
			else if(aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId == 11)
			{
				aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId = 12;
				aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(52,52);
				is1xMulti = false;
				is2xMulti = false;
				is4xMulti = true;
			}
			else if(aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId == 12)
			{
				aimSpeedMultiplier.GetComponent<tk2dSprite>().spriteId = 10;
				aimJoystick.GetComponent<EasyJoystick>().speed = new Vector2(26,26);
				is1xMulti = true;
				is2xMulti = false;
				is4xMulti = false;
			}
		}
		
	}
	
	void FixedUpdate()
	{
	}
}
