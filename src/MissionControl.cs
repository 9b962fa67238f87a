/*
 * Runs a timed hunt. Start reads the time limit, money target, kill type, kill count and objective
 * text for the current hunt type and area from static tables in other classes, then starts a
 * countdown that ticks once per second. FixedUpdate runs every physics step. It publishes the
 * remaining time and the target through static fields, swaps the alert texture and plays alarms as
 * time falls to a half, a quarter and an eighth, and opens the buy-more-time prompt. It also
 * reports failure at zero and success once enough deer are killed. Progression hunt number 0 is
 * run as a tutorial: the HUD is hidden, no countdown runs, and a kill or three arrows raises the
 * level-up flag.
 */
using UnityEngine;

public class MissionControl : MonoBehaviour {
	
	
	/// <summary>
	/// Time limit as set in Start; it does not change when missionTime does, so the half, quarter
	/// and eighth alert points stay fixed.
	/// </summary>
	int totalTime;

	public int missionNum;
	
	public static int currentMissionNum;
	
	public TextMesh timerText;
	
	public TextMesh objectiveText;
	
	public GameObject TimerBG;
	
	public GameObject ObjectiveBG;
	
	public GameObject WindObject;
	
	/// <summary>
	/// Remaining time, in the same count as the parsed limit; DecreaseTimeRemaining lowers it by
	/// one per second and increaseTimer raises it by 30.
	/// </summary>
	public static int missionTime;
	
	public static int currentTime;
	
	
	public EasyButton alert;
	
	/// <summary>
	/// Counts physics steps after the kill quota is met, so the level-up waits ten steps.
	/// </summary>
	int levelUpTimer;

	public static string kill_type=string.Empty;
	
	
	public Texture2D alert1;
	
	public Texture2D alert2;
	
	public Texture2D alert3;
	
	public Texture2D alert4;
	
	public static bool canPurchaseTime;
	
	/// <summary>
	/// Set by other scripts to buy more time; FixedUpdate consumes it.
	/// </summary>
	public static bool increaseTimer;
	
	public bool ShowTimerInstruction;
	
	public GameObject TimerInst;
	
	public static int objectiveVal;
	
	public static int heartShotVal;
	
	public static int headShotVal;
	
	public static int lungShotVal;
	
	public static int kill_quantity;
	
	
	public static int hitVal;
	
	public int levelTarget;
	
	public static float levelTargetVal;
	
	
	public AudioClip alarm1;
	
	public AudioClip alarm2;
	
	public AudioClip alarm3;
	
	bool alarm1Playing;
	
	bool alarm2Playing;
	
	bool alarm3Playing;
	
	public GameObject ActionCamera;
	
	public static bool neckHit;
	
	/// <summary>
	/// Keeps GameManager.isEncouragement from being raised more than once per mission, because the
	/// end conditions are checked again on every step.
	/// </summary>
	bool isGameManagerEncouragement;
	
	
	private void Start()
	{
		kill_quantity = 1;
		kill_type = "any";
		canPurchaseTime = true;
		
		increaseTimer = false;
		
		neckHit=false;
		isGameManagerEncouragement=false;
		
		// Only non-tutorial hunts start the countdown; with hunt number 0, missionTime never
		// drops.
		if(ProShopManager.ProgressionHuntNumberR3 != 0)
			InvokeRepeating("DecreaseTimeRemaining", 1.0F, 1.0F);
		
		alert.ActiveTexture=alert1;
		
		
		// Fallback limit, kept for areas 1 and 2 and for any hunt type not listed; the parse below
		// turns it into 9*60+0 = 540.
		string cutOff = "9:00:00 AM";
		if(MissionManager.Hunt_type == 1)
		{
			if(ProShopManager.ProgressionHuntNumberR3>0)
			{
				if(SnapToCenter.currentArea == 1){}
				else if(SnapToCenter.currentArea == 2){}
		        else if(SnapToCenter.currentArea == 3)
		        {
		        	// Hunt numbers are 1-based, hence the -1 on every table index in Start.
		        	levelTarget = int.Parse(ProgressionHuntManagerR3.ProgressionHuntReward_OBuck[ProShopManager.ProgressionHuntNumberR3-1]);
				    cutOff = ProgressionHuntManagerR3.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR3-1].Trim();
		        }else if(SnapToCenter.currentArea == 4)
		        {
		        	levelTarget = int.Parse(ProgressionHuntManagerR4.ProgressionHuntReward_OBuck[ProShopManager.ProgressionHuntNumberR4-1]);
				    cutOff = ProgressionHuntManagerR4.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR4-1].Trim();
		        }
			}
		}
		else if(MissionManager.Hunt_type == 2)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
	        	levelTarget = int.Parse(HuntListStringCSVR3.CashHuntObjectiveVal[ProShopManager.cash_hunt_numberR3-1]);
			    cutOff = HuntListStringCSVR3.CashHuntCashTime[ProShopManager.cash_hunt_numberR3-1].Trim();
	        }else if(SnapToCenter.currentArea == 4)
	        {
	        	levelTarget = int.Parse(HuntListStringCSVR4.CashHuntObjectiveVal[ProShopManager.cash_hunt_numberR4-1]);
			    cutOff = HuntListStringCSVR4.CashHuntCashTime[ProShopManager.cash_hunt_numberR4-1].Trim();
	        }
		}
		else if(MissionManager.Hunt_type == 3)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				// Invitational hunts have no money target, so the level-up branch later sets
				// objectiveVal to 0 as well.
				levelTarget = 0;
			    cutOff = HuntListStringCSVR3.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR3-1].Trim();
	        }else if(SnapToCenter.currentArea == 4)
	        {
				levelTarget = 0;
			    cutOff = HuntListStringCSVR4.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR4-1].Trim();
	        }
		}
		else if(MissionManager.Hunt_type == 4)
		{
			
			if(FullTournamentInitializer.isTournamentDay1=="YES")
			{
				// Random.Range with ints excludes the upper bound, so rows 10 to 19 are used; the
				// target and the time limit each draw their own row.
				levelTarget = int.Parse(ProgressionHuntManager.ProgressionHuntReward_OBuck[UnityEngine.Random.Range(10, 20)]);
		    	cutOff = ProgressionHuntManager.LevelTimeLimit[UnityEngine.Random.Range(10, 20)].Trim();
			}
			else if(FullTournamentInitializer.isTournamentDay2=="YES")
			{
				levelTarget = int.Parse(ProgressionHuntManager.ProgressionHuntReward_OBuck[UnityEngine.Random.Range(10, 20)]);
		    	cutOff = ProgressionHuntManager.LevelTimeLimit[UnityEngine.Random.Range(10, 20)].Trim();
			}
			else if(FullTournamentInitializer.isTournamentDay3=="YES")
			{
				levelTarget = int.Parse(ProgressionHuntManager.ProgressionHuntReward_OBuck[UnityEngine.Random.Range(10, 20)]);
		    	cutOff = ProgressionHuntManager.LevelTimeLimit[UnityEngine.Random.Range(10, 20)].Trim();
			}
			
			
		}
		
		print(cutOff);
		
		print(cutOff.Substring(0,1));
		
		print(cutOff.Substring(2,2));
		
		// The parse expects a one-digit hour at index 0, a separator at index 1, and two minute
		// digits at indexes 2 and 3; "9:00:00 AM" gives 9 and 0. A two-digit hour or a shorter
		// string makes int.Parse or Substring throw.
		int hours = int.Parse(cutOff.Substring(0,1));
		
		int minutes = int.Parse(cutOff.Substring(2,2));
		
		// Example: a limit starting "1:30" gives 1*60+30 = 90, which TimerTextVal shows as "01:30"
		// and which drops by one per second.
		missionTime = (hours*60) + minutes;
		totalTime = missionTime;
		
		// Kill rules keep the defaults set at the top of Start (one kill of any type) unless a
		// table entry below overrides them.
		if(ProShopManager.ProgressionHuntNumberR3 > 0 && MissionManager.Hunt_type == 1)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				kill_type = ProgressionHuntManagerR3.KillType[ProShopManager.ProgressionHuntNumberR3-1].Trim();
        		kill_quantity = int.Parse(ProgressionHuntManagerR3.KillQuantity[ProShopManager.ProgressionHuntNumberR3-1].Trim());
	        }else if(SnapToCenter.currentArea == 4)
	        {
				kill_type = ProgressionHuntManagerR4.KillType[ProShopManager.ProgressionHuntNumberR4-1].Trim();
        		kill_quantity = int.Parse(ProgressionHuntManagerR4.KillQuantity[ProShopManager.ProgressionHuntNumberR4-1].Trim());
	        }
		}
		
		if(MissionManager.Hunt_type == 2)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				kill_type = HuntListStringCSVR3.CashHuntKillType[ProShopManager.cash_hunt_numberR3-1].Trim();
        		kill_quantity = int.Parse(HuntListStringCSVR3.CashHuntKillQuantity[ProShopManager.cash_hunt_numberR3-1].Trim());
	        }else if(SnapToCenter.currentArea == 4)
	        {
				kill_type = HuntListStringCSVR4.CashHuntKillType[ProShopManager.cash_hunt_numberR4-1].Trim();
        		kill_quantity = int.Parse(HuntListStringCSVR4.CashHuntKillQuantity[ProShopManager.cash_hunt_numberR4-1].Trim());
	        }
		}
		
		if(MissionManager.Hunt_type == 3)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				kill_type = HuntListStringCSVR3.InvitationalKillType[ProShopManager.Invitational_Hunt_NumberR3-1].Trim();
        		kill_quantity = int.Parse(HuntListStringCSVR3.InvitationalHuntKillQuantity[ProShopManager.Invitational_Hunt_NumberR3-1].Trim());
	        }else if(SnapToCenter.currentArea == 4)
	        {
				kill_type = HuntListStringCSVR4.InvitationalKillType[ProShopManager.Invitational_Hunt_NumberR4-1].Trim();
        		kill_quantity = int.Parse(HuntListStringCSVR4.InvitationalHuntKillQuantity[ProShopManager.Invitational_Hunt_NumberR4-1].Trim());
				print(kill_quantity);
	        }
		}
		
		if(MissionManager.Hunt_type == 4)
		{
			if(FullTournamentInitializer.isTournamentDay1=="YES")
			{
				kill_type = FullTournamentParser.day1KillTypes[BowHunterMemory.GetTournamentHuntNum()-1].Trim();
        		// Tournament quantities are used as stored, with no parse.
        		kill_quantity = FullTournamentParser.day1KillQuantity[BowHunterMemory.GetTournamentHuntNum()-1];
				
			}
			else if(FullTournamentInitializer.isTournamentDay2=="YES")
			{
				kill_type = FullTournamentParser.day2KillTypes[BowHunterMemory.GetTournamentHuntNum()-1].Trim();
        		kill_quantity = FullTournamentParser.day2KillQuantity[BowHunterMemory.GetTournamentHuntNum()-1];
			}
			else if(FullTournamentInitializer.isTournamentDay3=="YES")
			{
				kill_type = FullTournamentParser.day3KillTypes[BowHunterMemory.GetTournamentHuntNum()-1].Trim();
        		kill_quantity = FullTournamentParser.day3KillQuantity[BowHunterMemory.GetTournamentHuntNum()-1];
			}			
		}
		
		if(MissionManager.Hunt_type == 1)
		{
			if(ProShopManager.ProgressionHuntNumberR3>0)
			{	
				if(SnapToCenter.currentArea == 1){}
				else if(SnapToCenter.currentArea == 2){}
		        else if(SnapToCenter.currentArea == 3)
		        {
					objectiveText.text = HuntListStringCSVR3.LevelObjective[ProShopManager.ProgressionHuntNumberR3-1];
		        }else if(SnapToCenter.currentArea == 4)
		        {
					objectiveText.text = HuntListStringCSVR4.LevelObjective[ProShopManager.ProgressionHuntNumberR4-1];
		        }
			}
		}
		else if(MissionManager.Hunt_type == 2)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				objectiveText.text = HuntListStringCSVR3.CashHuntObjective[ProShopManager.cash_hunt_numberR3-1];
	        }else if(SnapToCenter.currentArea == 4)
	        {
				objectiveText.text = HuntListStringCSVR4.CashHuntObjective[ProShopManager.cash_hunt_numberR4-1];
	        }
		}
		else if(MissionManager.Hunt_type == 3)
		{
			if(SnapToCenter.currentArea == 1){}
			else if(SnapToCenter.currentArea == 2){}
	        else if(SnapToCenter.currentArea == 3)
	        {
				objectiveText.text = HuntListStringCSVR3.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR3-1];
	        }else if(SnapToCenter.currentArea == 4)
	        {
				objectiveText.text = HuntListStringCSVR4.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR4-1];
	        }
		}
		else if(MissionManager.Hunt_type == 4)
		{
			if(FullTournamentInitializer.isTournamentDay1=="YES")
			{
				objectiveText.text = FullTournamentParser.day1ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1]; 
			}
			else if(FullTournamentInitializer.isTournamentDay2=="YES")
			{
				objectiveText.text = FullTournamentParser.day2ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1]; 
			}
			else if(FullTournamentInitializer.isTournamentDay3=="YES")
			{
				objectiveText.text = FullTournamentParser.day3ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1]; 
			}
		}
		
		
		// The per-mission score counters are static and survive scene loads, so they are zeroed
		// for each mission.
		currentMissionNum = missionNum;
		
		levelUpTimer = 0;
		
		objectiveVal = 0;
		
		headShotVal = 0;
		
		heartShotVal = 0;
		
		lungShotVal = 0;
		
		hitVal = 0;
		
		alarm1Playing = false;
		
		alarm2Playing = false;
		
		alarm3Playing = false;
	}
	
	private void FixedUpdate()
	{
		// With hunt number 0, the timer, objective and alert HUD are hidden on every step.
		if(ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			  
			timerText.active = false;
			objectiveText.active = false;
			alert.active = false;
			TimerBG.active = false;
			ObjectiveBG.active = false;
		}
		
		if(increaseTimer)
		{
			// Cleared first, so one request adds exactly 30.
			increaseTimer=false;
			missionTime+=30;
			alert.NormalTexture = alert3;
			ShowTimerInstruction = false;
		}
		
		if(ShowTimerInstruction)
		{
			TimerInst.SetActive(true);
		}
		else
		{
			TimerInst.SetActive(false);
		}
		
		// Republished on every step, so other scripts reading these statics see the current
		// values.
		currentMissionNum = missionNum;
		
		currentTime = missionTime;
		
		levelTargetVal = levelTarget;
		
		// Timeout: because isLevelFailed is set here, DecreaseTimeRemaining stops lowering the
		// time, so it stays at 0 and does not go negative.
		if(missionTime == 0)
		{
			
			// objectiveVal is the share of the target earned, floored; with levelMoney 150 and
			// target 100 it is 1. A target of 0, as in invitational hunts, leaves it at 0.
			objectiveVal = levelTargetVal > 0 ? Mathf.FloorToInt(Storage.levelMoney/levelTargetVal) : 0;
			
			EncouragementScreenScript.isLevelFailed = true;
			
			if(isGameManagerEncouragement == false)
			{
				GameManager.isEncouragement = true;
				isGameManagerEncouragement = true;
			}
			
			audio.Stop();
			StopCoroutine("DecreaseTimeRemaining");
			}
		
		
		// Stampede hunts also end early once the stampede count reaches 6 while time remains, and
		// they report the result the same way as a timeout.
		if(missionTime > 0 && DeerAIScript.isStampedeHunt && stampade.deer_destroyed == 6)
		{
			
			objectiveVal = Mathf.FloorToInt(Storage.levelMoney/levelTargetVal);
			
			EncouragementScreenScript.isLevelFailed = true;
			
			if(isGameManagerEncouragement == false)
			{
				GameManager.isEncouragement = true;
				isGameManagerEncouragement = true;
			}
			
			StopCoroutine("DecreaseTimeRemaining");
			}
		
		// The thresholds use integer division of totalTime; with 540 they are 270, 135 and 67.
		// These are equality checks, so each one fires only while the countdown sits on that
		// value, and the playing flags keep each alarm to a single shot.
		if(missionTime == Mathf.FloorToInt(totalTime/2))
		{
			alert.NormalTexture = alert2;
		}
		else if(missionTime == Mathf.FloorToInt(totalTime/4))
		{
			alert.NormalTexture = alert3;
			
			if(alarm2Playing == false && EncouragementScreenScript.isLevelUp == false && EncouragementScreenScript.isLevelFailed == false
				&& GameManager.isLevelUp == false && GameManager.isLevelFailed == false)
			{
				alarm2Playing = true;
				audio.PlayOneShot(alarm2);
			}
		}
		else if(missionTime == Mathf.FloorToInt(totalTime/8))
		{
			alert.NormalTexture = alert4;
			
			// While time sits on the eighth mark, the timer instruction shows if time can still be
			// bought and the level is not over.
			if(canPurchaseTime && EncouragementScreenScript.isLevelFailed==false && EncouragementScreenScript.isLevelUp==false)
			{
				ShowTimerInstruction = true;
			}
			
			// With the action camera off, the alarm plays and the purchase screen opens at once on
			// its area 7; the instruction is hidden and the alert button is set back to Up.
			if(alarm3Playing == false && EncouragementScreenScript.isLevelUp == false && EncouragementScreenScript.isLevelFailed == false
				&& GameManager.isLevelUp == false && GameManager.isLevelFailed == false && ActionCamera.camera.enabled == false)
			{
				audio.PlayOneShot(alarm3);
				alarm3Playing = true;
				alert.buttonState = EasyButton.ButtonState.Up;
				
				ShowTimerInstruction = false;
				
				InGamePurchaseSnapToCenter.currentArea = 7;
				InGamePurchaseSnapToCenter.isLeft = false;
				InGamePurchaseSnapToCenter.isRight = false;
				GameManager.isPurchasePrompt = true;
			}
		}
		else
		{
			if(missionTime<Mathf.FloorToInt(totalTime/8) && canPurchaseTime == true && ActionCamera.camera.enabled == true
			   && EncouragementScreenScript.isLevelFailed==false && EncouragementScreenScript.isLevelUp==false
				&& alert.buttonState == EasyButton.ButtonState.Down && EncouragementScreenScript.isLevelFailed==false
				&& EncouragementScreenScript.isLevelUp==false && ActionCamera.camera.enabled == false)
			{
				alert.buttonState = EasyButton.ButtonState.Up;
				
				ShowTimerInstruction = false;
				
				InGamePurchaseSnapToCenter.currentArea = 7;
				InGamePurchaseSnapToCenter.isLeft = false;
				InGamePurchaseSnapToCenter.isRight = false;
				GameManager.isPurchasePrompt = true;
			}
		}
		
		
		
		
		// Redrawn on every step, after any 30 added above.
		timerText.text = TimerTextVal();
		
		// Tutorial success: any kill while the clear-target flag is set.
		if(ProShopManager.ProgressionHuntNumberR3 == 0 && GameManager.deerKilled>0 && AS_ActionCamera.clearTargetOn == true)
		{
    		GameManager.isLevelUp = true;
		}
		
		// Only the total deer count is compared with kill_quantity; kill_type is not checked here.
		if(GameManager.deerKilled >= kill_quantity)
		{
			if(AS_ActionCamera.clearTargetOn == true && ProShopManager.ProgressionHuntNumberR3 > 0)
			{
				// objectiveVal becomes the target floored, so a target of 250.0 gives 250.
				levelUpTimer+=1;
				objectiveVal=Mathf.FloorToInt(levelTargetVal);
				// After ten steps, and only once the action camera is off, the level-up is raised
				// and the counter restarts; hunt 40 also sets the game-end flag.
				if(levelUpTimer >= 10 && ActionCamera.camera.enabled == false)
				{
					levelUpTimer = 0;
					if(ProShopManager.ProgressionHuntNumberR3 == 40)
					{
						GameManager.isGameEnd = true;
					}
					
						EncouragementScreenScript.isLevelUp = true;
						
						if(isGameManagerEncouragement == false)
						{
							GameManager.isEncouragement = true;
							isGameManagerEncouragement = true;
						}
						
						audio.Stop();
					
						StopCoroutine("DecreaseTimeRemaining");
				}	
			}
		
		}
		else if(ProShopManager.ProgressionHuntNumberR3 == 0 && PlayerControlScript.arrowsFired >= 3) 
		{
			GameManager.isLevelUp = true;
		}
		
		
			
	}
	
	/// <summary>
	/// Called once per second by InvokeRepeating from Start. The time drops only while play is
	/// live: no scene start, pause, prompt, level end or action camera view.
	/// </summary>
	private void DecreaseTimeRemaining()
	{
		if(GameManager.isSceneStart == false && EncouragementScreenScript.isLevelUp == false
		   && EncouragementScreenScript.isLevelFailed == false && GameManager.isPaused == false
		   && GameManager.isLevelUp == false && GameManager.isLevelFailed == false
		   && GameManager.isPurchasePrompt == false && ActionCamera.camera.enabled == false)
		{
			missionTime--;
		}
	}

	private string TimerTextVal()
	{
		// Example: missionTime 135 gives hours 2 and minutes 15, shown as "02:15"; a value of 6000
		// or more shows a three-digit first field.
		int hours = Mathf.FloorToInt(missionTime/60f);
		int minutes = Mathf.FloorToInt(missionTime - hours*60);
		
		string timer = string.Format("{0:00}:{1:00}", hours, minutes);
		
		return timer;
		
	}
}
