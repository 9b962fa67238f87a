/*
 * Runs the screen shown after a won hunt. Start fills tk2d text labels with the hunt's rewards,
 * XP, time and kill figures read from static game state, then hides them all. On its first frame
 * Update starts ShowDetails, which reveals the labels in timed pairs with particle effects and
 * only then enables the Hunt, Share and Trophy buttons. Button presses arrive as public static
 * flags that Update polls and clears. The Hunt and Trophy paths pay out the reward, advance or
 * mark the hunt per region and hunt type, save equipment state and load the next scene through
 * LoadingScene. Share captures the screen and posts it through the FB SDK.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class LevelWin : MonoBehaviour {

	/// <summary>
	/// Update checks each flag once per frame and clears it before acting, so one press gives one
	/// pass. Start resets them because static fields keep their values across scene loads.
	/// </summary>
	public static bool isHuntButton = false;
	public static bool isShareButton = false;
	public static bool isTrophyButton = false;

	public GameObject Hunt_Button;
	public GameObject Share_Button;
	public GameObject Trophy_Button;
	
	/// <summary>
	/// Filled once in Start and revealed one by one by ShowDetails. The text of xpAward is also
	/// read back later as the XP figure in the level-end report.
	/// </summary>
	public tk2dTextMesh objective;
	public tk2dTextMesh objectiveVal;
	public tk2dTextMesh heartShotVal;
	public tk2dTextMesh lungShotVal;
	public tk2dTextMesh timeBonusVal;
	public tk2dTextMesh totalRewardVal;
	public tk2dTextMesh xpAward;
	public tk2dTextMesh xpToNextLevel;
	public tk2dTextMesh allowedTime;
	public tk2dTextMesh timeUsed;
	public tk2dTextMesh deerPresent;
	public tk2dTextMesh validKills;
	public tk2dTextMesh arrowsFired;
	public tk2dTextMesh arrowsBroken;
	public tk2dTextMesh longestRangeKill;
	public tk2dTextMesh largestKill;
	
	public AudioClip audio_clip;

	/// <summary>
	/// Each particle object belongs to one label. ShowDetails switches it on for the one-second
	/// step that reveals that label, then off again; congratsParticle1 is the exception, turned on
	/// by Update.
	/// </summary>
	public GameObject leftBg;
	public GameObject congratsParticle1;
	public GameObject objectiveParticle;
	public GameObject heartShotParticle;
	public GameObject lungShotParticle;
	public GameObject timeBonusParticle;
	public GameObject totalRewardParticle;
	public GameObject xpAwardParticle;
	public GameObject xpToNextLevelParticle;
	public GameObject allowedTimeParticle;
	public GameObject timeUsedParticle;
	public GameObject deerPresentParticle;
	public GameObject validKillsParticle;
	public GameObject arrowsFiredParticle;
	public GameObject arrowsBrokenParticle;
	public GameObject longestRangeKillParticle;
	public GameObject largestKillParticle;
	public GameObject LevelUpPromptObject;
	
	/// <summary>
	/// Polled in Update; when set, the level-up prompt is hidden and the flag cleared.
	/// </summary>
	public static bool isLevelUpClose = false;

	/// <summary>
	/// False after Start and set true in the first Update, so ShowDetails is started only once per
	/// visit to this screen.
	/// </summary>
	bool showingDetails;
	
	/// <summary>
	/// Working values for the XP-to-next-level label computed in Start; nextLevel holds the
	/// threshold parsed from XPLevelList when that lookup is needed.
	/// </summary>
	float xp_difference;
	int nextLevel;

	/// <summary>
	/// Screenshot buffer for TakeScreenshot, created in Start at the screen size read then; width
	/// and height keep that size for the later ReadPixels rectangle.
	/// </summary>
	private Texture2D tex;
	/// <summary>
	/// Status text written by LoginCallback and Callback; lastResponseTexture keeps the texture
	/// from a Callback response that carried one.
	/// </summary>
	protected string lastResponse = string.Empty;
	protected Texture2D lastResponseTexture;
	
	private int width;
	private int height;

	public GameObject CongratulateScreen;
	public static bool isCongratulateClose = false;
	/// <summary>
	/// Private and static, it makes the congratulate screen open once per visit even though Update
	/// checks the condition every frame; Start clears it.
	/// </summary>
	private static bool isCongratulateScreenShowing = false;
	
	// Use this for initialization
	void Start () {
		isHuntButton = false;
		isShareButton = false;
		isTrophyButton = false;

		isLevelUpClose = false;

		isCongratulateClose = false;
		isCongratulateScreenShowing = false;

		// The buffer is RGB24 without mipmaps, matching what ReadPixels fills and EncodeToPNG
		// encodes in TakeScreenshot.
		width = Screen.width;
		height = Screen.height;
		tex = new Texture2D( width, height, TextureFormat.RGB24, false );

		// Hidden so the player cannot leave before ShowDetails has finished revealing the results.
		Hunt_Button.SetActive(false);
		Share_Button.SetActive(false);
		Trophy_Button.SetActive(false);

		// Hunt types 1, 2 and 3 are sent in the level-end report as progression, cash and
		// invitational. The first two show the mission's objective, heart-shot and lung-shot
		// rewards; any other type shows 0.
		if(MissionManager.Hunt_type == 1 || MissionManager.Hunt_type == 2)
		{
			objectiveVal.text = MissionControl.objectiveVal.ToString();
		}
		else
		{
			objectiveVal.text = "0" + "";
		}

		if(MissionManager.Hunt_type == 1 || MissionManager.Hunt_type == 2)
		{
			heartShotVal.text = MissionControl.heartShotVal.ToString();
		}
		else
		{
			heartShotVal.text = "0" + "";
		}

		if(MissionManager.Hunt_type == 1 || MissionManager.Hunt_type == 2)
		{
			lungShotVal.text = MissionControl.lungShotVal.ToString();
		}
		else
		{
			lungShotVal.text = "0" + "";
		}

		// Reward tables are indexed by hunt number minus one because hunt numbers start at 1. Area
		// 4 reads the R4 table and every other area the R3 table.
		if(MissionManager.Hunt_type == 1)
		{
			if(SnapToCenter.currentArea == 4)
			{
				xpAward.text = ProgressionHuntManagerR4.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR4-1];
			}
			else
			{
				xpAward.text = ProgressionHuntManagerR3.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR3-1];
			}

			// With maxXp 1000 and curXp 850 the difference is 150, above 100, so the label shows
			// 50. With curXp 950 it is 50, so the next threshold is parsed from XPLevelList at
			// level+1; if that is 2000, the label shows 2000 - 950 - 100 = 950.
			xp_difference = XPLevelManager.maxXp - XPLevelManager.curXp;

			if(xp_difference > 100)
			{
				xp_difference -= 100;
			}
			else
			{
				// XPLevelList must have an entry at level+1 that parses as an int; int.Parse
				// throws on anything else.
				nextLevel = int.Parse(XPLevelManager.XPLevelList[XPLevelManager.level+1]);
				
				xp_difference = nextLevel - XPLevelManager.curXp;
				
				xp_difference -= 100;
			}
			
			xpToNextLevel.text = xp_difference.ToString();
		}

		// Cash hunts award no XP, but the label for XP to the next level is worked out the same
		// way as for progression hunts.
		if(MissionManager.Hunt_type == 2)
		{
			xpAward.text = "0";
			
			xp_difference = XPLevelManager.maxXp - XPLevelManager.curXp;
			
			if(xp_difference > 100)
			{
				xp_difference -= 100;
			}
			else
			{
				nextLevel = int.Parse(XPLevelManager.XPLevelList[XPLevelManager.level+1]);
				
				xp_difference = nextLevel - XPLevelManager.curXp;
				
				xp_difference -= 100;
			}
			
			xpToNextLevel.text = xp_difference.ToString();
		}

		// Only areas 3 and 4 set the invitational XP; in any other area xpAward keeps whatever
		// text it already had.
		if(MissionManager.Hunt_type == 3)
		{
			if(SnapToCenter.currentArea == 3) 
			{
				xpAward.text = HuntListStringCSVR3.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR3-1];
			}
			if(SnapToCenter.currentArea == 4) 
			{
				xpAward.text = HuntListStringCSVR4.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR4-1];
			}
			
			xp_difference = XPLevelManager.maxXp - XPLevelManager.curXp;
			
			if(xp_difference > 100)
			{
				xp_difference -= 100;
			}
			else
			{
				nextLevel = int.Parse(XPLevelManager.XPLevelList[XPLevelManager.level+1]);
				
				xp_difference = nextLevel - XPLevelManager.curXp;
				
				xp_difference -= 100;
			}
			
			xpToNextLevel.text = xp_difference.ToString();
		}

		// allowedTime must be set before GetTimeBonus and GetRemainingTime run below, since both
		// parse this label's text. Trim strips surrounding whitespace from the table strings so
		// the fixed-position parse finds the digits.
		if(SnapToCenter.currentArea == 1)
		{
			if(MissionManager.Hunt_type == 1)
			{
			}
			else if(MissionManager.Hunt_type == 2)
			{
			}
			else if(MissionManager.Hunt_type == 3)
			{
			}
		}
		else if(SnapToCenter.currentArea == 2)
		{
			if(MissionManager.Hunt_type == 1)
			{
			}
			else if(MissionManager.Hunt_type == 2)
			{
			}
			else if(MissionManager.Hunt_type == 3)
			{
			}
		}        
		else if(SnapToCenter.currentArea == 3)
		{
			if(MissionManager.Hunt_type == 1)
			{	
				allowedTime.text = ProgressionHuntManagerR3.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR3-1].Trim();
			}
			else if(MissionManager.Hunt_type == 2)
			{
				allowedTime.text = HuntListStringCSVR3.CashHuntCashTime[ProShopManager.cash_hunt_numberR3-1].Trim();
			}
			else if(MissionManager.Hunt_type == 3)
			{
				allowedTime.text = HuntListStringCSVR3.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR3-1].Trim();
			}
		}
		else if(SnapToCenter.currentArea == 4)
		{
			if(MissionManager.Hunt_type == 1)
			{	
				allowedTime.text = ProgressionHuntManagerR4.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR4-1].Trim();
			}
			else if(MissionManager.Hunt_type == 2)
			{
				allowedTime.text = HuntListStringCSVR4.CashHuntCashTime[ProShopManager.cash_hunt_numberR4-1].Trim();
			}
			else if(MissionManager.Hunt_type == 3)
			{
				allowedTime.text = HuntListStringCSVR4.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR4-1].Trim();
			}
		}

		// Invitational hunts show no time bonus; for the other two types the bonus is also added
		// into the total reward below.
		if(MissionManager.Hunt_type == 1 || MissionManager.Hunt_type == 2)
		{
			timeBonusVal.text = GetTimeBonus();
		}
		else
		{
			timeBonusVal.text = "0" + "";
		}
		
		// Despite the label's name, this shows the time left: the allowed time minus
		// MissionControl.missionTime, as computed by GetRemainingTime.
		timeUsed.text = GetRemainingTime();
		deerPresent.text = GameManager.numDeersPresent.ToString();
		
		validKills.text = GameManager.deerKilled.ToString();
		
		arrowsFired.text = PlayerControlScript.arrowsFired.ToString();
		
		arrowsBroken.text = "";

		longestRangeKill.text = HitSizeCalculator.longestRangeKill.ToString();

		largestKill.text = HitSizeCalculator.largestKill.ToString();

		// The total is objective + heart shot + lung shot + time bonus; for example 500 + 200 +
		// 100 + 20 shows 820. The same sum is paid out and reported when the Hunt or Trophy button
		// is pressed.
		if(MissionManager.Hunt_type == 1 || MissionManager.Hunt_type == 2)
		{
			totalRewardVal.text = (MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus())).ToString();
		}
		else
		{
			totalRewardVal.text = "0" + "";
		}

		// Every label, particle and prompt starts hidden so ShowDetails can reveal them in order;
		// Update switches congratsParticle1 back on in the first frame.
		congratsParticle1.SetActive(false);;
		objective.gameObject.SetActive(false);
		objectiveVal.gameObject.SetActive(false);
		heartShotVal.gameObject.SetActive(false);
		lungShotVal.gameObject.SetActive(false);
		timeBonusVal.gameObject.SetActive(false);
		totalRewardVal.gameObject.SetActive(false);
		xpAward.gameObject.SetActive(false);
		xpToNextLevel.gameObject.SetActive(false);
		allowedTime.gameObject.SetActive(false);
		timeUsed.gameObject.SetActive(false);
		deerPresent.gameObject.SetActive(false);
		validKills.gameObject.SetActive(false);
		arrowsFired.gameObject.SetActive(false);
		arrowsBroken.gameObject.SetActive(false);
		longestRangeKill.gameObject.SetActive(false);
		largestKill.gameObject.SetActive(false);
		LevelUpPromptObject.SetActive(false);
		objectiveParticle.SetActive(false);
		heartShotParticle.SetActive(false);
		lungShotParticle.SetActive(false);
		timeBonusParticle.SetActive(false);
		totalRewardParticle.SetActive(false);
		xpAwardParticle.SetActive(false);
		xpToNextLevelParticle.SetActive(false);
		allowedTimeParticle.SetActive(false);
		timeUsedParticle.SetActive(false);
		deerPresentParticle.SetActive(false);
		validKillsParticle.SetActive(false);
		arrowsFiredParticle.SetActive(false);
		arrowsBrokenParticle.SetActive(false);
		longestRangeKillParticle.SetActive(false);
		largestKillParticle.SetActive(false);

		CongratulateScreen.SetActive(false);

		showingDetails = false;
	
	}
	
	// Update is called once per frame
	void Update () {
		// Every frame, PlayerControlScript.ArrowCount is saved under the counter of the equipped
		// arrow type, 1 to 18; any other value stores nothing.
		switch(ProShopManager.arrowEquipped)
		{
			case 1:
				BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
				break;
			case 2:
				BowHunterMemory.SetArrow2Counter(PlayerControlScript.ArrowCount);
				break;
			case 3:
				BowHunterMemory.SetArrow3Counter(PlayerControlScript.ArrowCount);
				break;
			case 4:
				BowHunterMemory.SetArrow4Counter(PlayerControlScript.ArrowCount);
				break;
			case 5:
				BowHunterMemory.SetArrow5Counter(PlayerControlScript.ArrowCount);
				break;
			case 6:
				BowHunterMemory.SetArrow6Counter(PlayerControlScript.ArrowCount);
				break;
			case 7:
				BowHunterMemory.SetArrow7Counter(PlayerControlScript.ArrowCount);
				break;
			case 8:
				BowHunterMemory.SetArrow8Counter(PlayerControlScript.ArrowCount);
				break;
			case 9:
				BowHunterMemory.SetArrow9Counter(PlayerControlScript.ArrowCount);
				break;
			case 10:
				BowHunterMemory.SetArrow10Counter(PlayerControlScript.ArrowCount);
				break;
			case 11:
				BowHunterMemory.SetArrow11Counter(PlayerControlScript.ArrowCount);
				break;
			case 12:
				BowHunterMemory.SetArrow12Counter(PlayerControlScript.ArrowCount);
				break;
			case 13:
				BowHunterMemory.SetArrow13Counter(PlayerControlScript.ArrowCount);
				break;
			case 14:
				BowHunterMemory.SetArrow14Counter(PlayerControlScript.ArrowCount);
				break;
			case 15:
				BowHunterMemory.SetArrow15Counter(PlayerControlScript.ArrowCount);
				break;
			case 16:
				BowHunterMemory.SetArrow16Counter(PlayerControlScript.ArrowCount);
				break;
			case 17:
				BowHunterMemory.SetArrow17Counter(PlayerControlScript.ArrowCount);
				break;
			case 18:
				BowHunterMemory.SetArrow18Counter(PlayerControlScript.ArrowCount);
				break;
		}

		// The guard makes the reveal sequence run once, although Update keeps being called every
		// frame.
		if(!showingDetails)
		{
			StartCoroutine( ShowDetails() );
			showingDetails = true;
		}
		
		congratsParticle1.SetActive(true);;

		// Hunt 40 is the last of a region's progression cycle, since the advance below wraps 40
		// back to 1. The check reads the number before any button press has advanced it.
		if((SnapToCenter.currentArea == 3 && ProShopManager.ProgressionHuntNumberR3 == 40) || (SnapToCenter.currentArea == 4 && ProShopManager.ProgressionHuntNumberR4 == 40))
		{
			if(MissionManager.ProgreassionHunt && !isCongratulateScreenShowing)
			{
				CongratulateScreen.SetActive(true);
				isCongratulateScreenShowing = true;
			}
		}

		// Hunt button path: pay out, record the hunt, queue the level-end report if online, then
		// leave for the pro shop.
		if(isHuntButton)
		{
			isHuntButton = false;

			audio.PlayOneShot(audio_clip);

			if(MissionManager.Hunt_type == 1)
			{
				// The current bow's wear is recorded at level end before the scene changes.
				BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());

				// The flag is set before the call on every path that pays progression cash; the
				// amount is the same sum shown as the total reward.
				ProShopManager.increaseProgressionCash = true;
				ProShopManager.IncreaseProgressionCash(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus()));

				if(SnapToCenter.currentArea == 1)
				{
				}
				if(SnapToCenter.currentArea == 2)
				{
				}
				if(SnapToCenter.currentArea == 3)
				{
					// The number just won is kept in PrevProgressionHuntNumberR3 before it
					// changes. Below 40 it advances by one; at 40 it wraps to 1 and 1 is also
					// written to storage, so a win on hunt 40 leaves Prev at 40 and the current
					// number at 1.
					ProShopManager.PrevProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3;
					if(ProShopManager.ProgressionHuntNumberR3 < 40)
					{
						ProShopManager.ProgressionHuntNumberR3 ++;
					}
					else
					{
						ProShopManager.ProgressionHuntNumberR3 = 1;
						BowHunterMemory.SetProgressionHuntNumberR3(1);
					}
					
					ProShopManager.store_progressionHuntNumberR3 = true;
					
					ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
				}
                if(SnapToCenter.currentArea == 4)
				{
					AdvanceProgressionHuntR4();
				}
			}

				// The report is queued only when online and a player ID other than 0 is stored,
				// and for all three hunt types.
				if(CheckInternetConnection.connectedOnWeb)
				{
					if(BowHunterMemory.GetPlayerID() != 0)
					{
						// Nothing is sent here; this only sets the LevelEndPosters flag and the
						// request string that LevelEndPosters holds.
						LevelEndPosters.postLevelEndDetails = true;
						
						// The hunt numbers of the area played; a progression win has already moved
						// its number on, so it sends the one kept before that.
						bool isAreaR4 = SnapToCenter.currentArea == 4;
						int progressionHuntNumber = isAreaR4? ProShopManager.ProgressionHuntNumberR4: ProShopManager.ProgressionHuntNumberR3;
						if(MissionManager.Hunt_type == 1)
							progressionHuntNumber = isAreaR4? ProShopManager.PrevProgressionHuntNumberR4: ProShopManager.PrevProgressionHuntNumberR3;
						int cashHuntNumber = isAreaR4? ProShopManager.cash_hunt_numberR4: ProShopManager.cash_hunt_numberR3;
						int invitationalHuntNumber = isAreaR4? ProShopManager.Invitational_Hunt_NumberR4: ProShopManager.Invitational_Hunt_NumberR3;

						if(MissionManager.Hunt_type == 1)
						{
							// The URL is sent as a query string with raw JSON inside it, so values
							// must not contain quotes. arrows_broken is sent as half the arrows
							// fired, rounded down by integer division, and region is the area played.
							LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\"true\",\"region\":\""+SnapToCenter.currentArea+"\",\"hunt_type\":\"progression\",\"progression_hunt_num\":\""+progressionHuntNumber+"\",\"cash_hunt_num\":\""+cashHuntNumber+"\",\"invitational_hunt_num\":\""+invitationalHuntNumber+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""+(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus())).ToString()+"\",\"xp_earned\":\""+xpAward.text+"\",\"largest_kill\":\""+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
						}
                        else if(MissionManager.Hunt_type == 2)
						{
							// Same payload as the progression case, with hunt_type cash and
							// xp_earned fixed at 0.
							LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\"true\",\"region\":\""+SnapToCenter.currentArea+"\",\"hunt_type\":\"cash\",\"progression_hunt_num\":\""+progressionHuntNumber+"\",\"cash_hunt_num\":\""+cashHuntNumber+"\",\"invitational_hunt_num\":\""+invitationalHuntNumber+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""+(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus())).ToString()+"\",\"xp_earned\":\""+0+"\",\"largest_kill\":\""+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
						}
						else if(MissionManager.Hunt_type == 3)
						{
							// Same payload again, with hunt_type invitational and xp_earned taken
							// from the xpAward label text.
							LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\"true\",\"region\":\""+SnapToCenter.currentArea+"\",\"hunt_type\":\"invitational\",\"progression_hunt_num\":\""+progressionHuntNumber+"\",\"cash_hunt_num\":\""+cashHuntNumber+"\",\"invitational_hunt_num\":\""+invitationalHuntNumber+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""+(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus())).ToString()+"\",\"xp_earned\":\""+xpAward.text+"\",\"largest_kill\":\""+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
						}
					}
				}

			// The destination scene name goes into LoadingScene.levelName before the LoadingScene
			// scene loads. The two flags set on ProShopManager and BowDecay are read after the
			// change, and unused assets are released first.
			if(MissionManager.Hunt_type == 1)
			{
				LoadingScene.levelName = "ProShop";
				ProShopManager.fromLevelCompleteScreen = true;

				BowDecay.showBowDecay = true;
				
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("LoadingScene");
			}
			
			// Cash hunt path: record the hunt played, save the optics batteries, pay cash, then go
			// to the pro shop.
			if(MissionManager.Hunt_type == 2)
			{
				BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());

				// Of the 15 cash hunts, only the one matching cash_hunt_numberR3 is marked, both
				// in the ProShopManager field and as 1 in storage; a number outside 1 to 15 marks
				// nothing.
				if(SnapToCenter.currentArea == 3)
				{
					if(ProShopManager.cash_hunt_numberR3 == 1)
					{
						ProShopManager.CashHunt1PlayedR3 = true;
						BowHunterMemory.SetCashHunt1PlayedR3(1);
					}
					
					if(ProShopManager.cash_hunt_numberR3 == 2)
					{
						ProShopManager.CashHunt2PlayedR3 = true;
						BowHunterMemory.SetCashHunt2PlayedR3(1);
					}
					
					if(ProShopManager.cash_hunt_numberR3 == 3)
					{
						ProShopManager.CashHunt3PlayedR3 = true;
						BowHunterMemory.SetCashHunt3PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 4)
					{
						ProShopManager.CashHunt4PlayedR3 = true;
						BowHunterMemory.SetCashHunt4PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 5)
					{
						ProShopManager.CashHunt5PlayedR3 = true;
						BowHunterMemory.SetCashHunt5PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 6)
					{
						ProShopManager.CashHunt6PlayedR3 = true;
						BowHunterMemory.SetCashHunt6PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 7)
					{
						ProShopManager.CashHunt7PlayedR3 = true;
						BowHunterMemory.SetCashHunt7PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 8)
					{
						ProShopManager.CashHunt8PlayedR3 = true;
						BowHunterMemory.SetCashHunt8PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 9)
					{
						ProShopManager.CashHunt9PlayedR3 = true;
						BowHunterMemory.SetCashHunt9PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 10)
					{
						ProShopManager.CashHunt10PlayedR3 = true;
						BowHunterMemory.SetCashHunt10PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 11)
					{
						ProShopManager.CashHunt11PlayedR3 = true;
						BowHunterMemory.SetCashHunt11PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 12)
					{
						ProShopManager.CashHunt12PlayedR3 = true;
						BowHunterMemory.SetCashHunt12PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 13)
					{
						ProShopManager.CashHunt13PlayedR3 = true;
						BowHunterMemory.SetCashHunt13PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 14)
					{
						ProShopManager.CashHunt14PlayedR3 = true;
						BowHunterMemory.SetCashHunt14PlayedR3(1);
					}

					if(ProShopManager.cash_hunt_numberR3 == 15)
					{
						ProShopManager.CashHunt15PlayedR3 = true;
						BowHunterMemory.SetCashHunt15PlayedR3(1);
					}
				}

				if(SnapToCenter.currentArea == 4)
				{
					MarkCashHuntPlayedR4();
				}
				
				// The thermal and rangefinder battery counters are stored so their use carries
				// over to later hunts.
				BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
				BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
				BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
				BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
				
				MissionManager.ProgreassionHunt = true;

				// Cash hunts pay through IncreaseCash, not IncreaseProgressionCash; the flag is
				// set before the call here as well.
				ProShopManager.increaseCash = true;
				ProShopManager.IncreaseCash(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus()));
				
				LoadingScene.levelName = "ProShop";
				ProShopManager.fromLevelCompleteScreen = true;
				
				BowDecay.showBowDecay = true;
				
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("LoadingScene");
			}
			
			// Invitational path: the hunt is marked played and the batteries saved, but no cash is
			// paid on this path.
			if(MissionManager.Hunt_type == 3)
			{
				BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());

				// Region 3 has four invitational hunts; only the one matching
				// Invitational_Hunt_NumberR3 is marked.
				if(SnapToCenter.currentArea == 3)
				{
					if(ProShopManager.Invitational_Hunt_NumberR3 == 1)
					{
						ProShopManager.InvitationalHunt1PlayedR3 = true;
						BowHunterMemory.SetInvitationalHunt1PlayedR3(1);
					}
					
					if(ProShopManager.Invitational_Hunt_NumberR3 == 2)
					{
						ProShopManager.InvitationalHunt2PlayedR3 = true;
						BowHunterMemory.SetInvitationalHunt2PlayedR3(1);
					}
					
					if(ProShopManager.Invitational_Hunt_NumberR3 == 3)
					{
						ProShopManager.InvitationalHunt3PlayedR3 = true;
						BowHunterMemory.SetInvitationalHunt3PlayedR3(1);
					}

					if(ProShopManager.Invitational_Hunt_NumberR3 == 4)
					{
						ProShopManager.InvitationalHunt4PlayedR3 = true;
						BowHunterMemory.SetInvitationalHunt4PlayedR3(1);
					}
				}
				
				if(SnapToCenter.currentArea == 4)
				{
					MarkInvitationalHuntPlayedR4();
				}
				
				BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
				BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
				BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
				BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
				
				MissionManager.ProgreassionHunt = true;
				
				LoadingScene.levelName = "ProShop";
				ProShopManager.fromLevelCompleteScreen = true;
				
				BowDecay.showBowDecay = true;
				
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("LoadingScene");
			}
		}
		
		// Sharing needs a connection; the screenshot is taken in a coroutine because it has to
		// wait for the end of the frame.
		if(isShareButton)
		{
			isShareButton = false;

			if(CheckInternetConnection.connectedOnWeb)
			{
				StartCoroutine(TakeScreenshot());
			}
		}

		// The close flags hide their popups and are cleared, so each press closes the popup once.
		if(isLevelUpClose)
		{
			isLevelUpClose = false;
			LevelUpPromptObject.SetActive(false);
		}

		if(isCongratulateClose)
		{
			isCongratulateClose = false;
			CongratulateScreen.SetActive(false);
		}

		// Trophy button path: the same payout and hunt bookkeeping as the Hunt button, but battery
		// counters are saved for every hunt type, no level-end report is queued, and the
		// destination is the trophy room.
		if(isTrophyButton)
		{
			isTrophyButton = false;
			
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			
			audio.PlayOneShot(audio_clip);

			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			if(MissionManager.Hunt_type == 1)
			{
				ProShopManager.increaseProgressionCash = true;
				ProShopManager.IncreaseProgressionCash(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus()));

				// Area 4 advances the R4 number; every other area advances the R3 number in the
				// same way as the Hunt button path.
				if(SnapToCenter.currentArea == 4)
				{
					AdvanceProgressionHuntR4();
				}
				else
				{
				ProShopManager.PrevProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3;
				if(ProShopManager.ProgressionHuntNumberR3 < 40)
				{
					ProShopManager.ProgressionHuntNumberR3 ++;
				}
				else
				{
					ProShopManager.ProgressionHuntNumberR3 = 1;
					BowHunterMemory.SetProgressionHuntNumberR3(1);
				}
				
				ProShopManager.store_progressionHuntNumberR3 = true;
				
				ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
				}
			}
			
			// Area 4 marks its cash hunt through MarkCashHuntPlayedR4; every other area marks the
			// R3 flag for cash_hunt_numberR3.
			if(MissionManager.Hunt_type == 2)
			{
				if(SnapToCenter.currentArea == 4)
				{
					MarkCashHuntPlayedR4();
				}
				else
				{
				if(ProShopManager.cash_hunt_numberR3 == 1)
				{
					ProShopManager.CashHunt1PlayedR3 = true;
					BowHunterMemory.SetCashHunt1PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 2)
				{
					ProShopManager.CashHunt2PlayedR3 = true;
					BowHunterMemory.SetCashHunt2PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 3)
				{
					ProShopManager.CashHunt3PlayedR3 = true;
					BowHunterMemory.SetCashHunt3PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 4)
				{
					ProShopManager.CashHunt4PlayedR3 = true;
					BowHunterMemory.SetCashHunt4PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 5)
				{
					ProShopManager.CashHunt5PlayedR3 = true;
					BowHunterMemory.SetCashHunt5PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 6)
				{
					ProShopManager.CashHunt6PlayedR3 = true;
					BowHunterMemory.SetCashHunt6PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 7)
				{
					ProShopManager.CashHunt7PlayedR3 = true;
					BowHunterMemory.SetCashHunt7PlayedR3(1);
				}

				if(ProShopManager.cash_hunt_numberR3 == 8)
				{
					ProShopManager.CashHunt8PlayedR3 = true;
					BowHunterMemory.SetCashHunt8PlayedR3(1);
				}

				if(ProShopManager.cash_hunt_numberR3 == 9)
				{
					ProShopManager.CashHunt9PlayedR3 = true;
					BowHunterMemory.SetCashHunt9PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 10)
				{
					ProShopManager.CashHunt10PlayedR3 = true;
					BowHunterMemory.SetCashHunt10PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 11)
				{
					ProShopManager.CashHunt11PlayedR3 = true;
					BowHunterMemory.SetCashHunt11PlayedR3(1);
				}

				if(ProShopManager.cash_hunt_numberR3 == 12)
				{
					ProShopManager.CashHunt12PlayedR3 = true;
					BowHunterMemory.SetCashHunt12PlayedR3(1);
				}

				if(ProShopManager.cash_hunt_numberR3 == 13)
				{
					ProShopManager.CashHunt13PlayedR3 = true;
					BowHunterMemory.SetCashHunt13PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 14)
				{
					ProShopManager.CashHunt14PlayedR3 = true;
					BowHunterMemory.SetCashHunt14PlayedR3(1);
				}
				
				if(ProShopManager.cash_hunt_numberR3 == 15)
				{
					ProShopManager.CashHunt15PlayedR3 = true;
					BowHunterMemory.SetCashHunt15PlayedR3(1);
				}
				}

				MissionManager.ProgreassionHunt = true;

				ProShopManager.increaseCash = true;
				ProShopManager.IncreaseCash(MissionControl.objectiveVal+MissionControl.heartShotVal+MissionControl.lungShotVal+int.Parse(GetTimeBonus()));
			}
			
			if(MissionManager.Hunt_type == 3)
			{
				// On this path the played flags are set in memory and written to storage.
				if(SnapToCenter.currentArea == 4)
				{
					MarkInvitationalHuntPlayedR4();
				}
				else
				{
				if(ProShopManager.Invitational_Hunt_NumberR3 == 1)
				{
					ProShopManager.InvitationalHunt1PlayedR3 = true;
					BowHunterMemory.SetInvitationalHunt1PlayedR3(1);
				}
				
				if(ProShopManager.Invitational_Hunt_NumberR3 == 2)
				{
					ProShopManager.InvitationalHunt2PlayedR3 = true;
					BowHunterMemory.SetInvitationalHunt2PlayedR3(1);
				}
				
				if(ProShopManager.Invitational_Hunt_NumberR3 == 3)
				{
					ProShopManager.InvitationalHunt3PlayedR3 = true;
					BowHunterMemory.SetInvitationalHunt3PlayedR3(1);
				}
				
				if(ProShopManager.Invitational_Hunt_NumberR3 == 4)
				{
					ProShopManager.InvitationalHunt4PlayedR3 = true;
					BowHunterMemory.SetInvitationalHunt4PlayedR3(1);
				}
				}
				
				MissionManager.ProgreassionHunt = true;
			}

			// All three hunt types leave through LoadingScene to the TrophyRoom scene;
			// ProShopManager.fromLevelCompleteScreen and BowDecay.showBowDecay are not set on this
			// path.
			LoadingScene.levelName = "TrophyRoom";
			
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
	}
	
	/// <summary>
	/// Keeps the region 4 hunt just won in PrevProgressionHuntNumberR4 and moves on to the next hunt, 40 wrapping to 1.
	/// </summary>
	void AdvanceProgressionHuntR4()
	{
		// Capturing Prev before the change lets the level-end report send the hunt actually won.
		ProShopManager.PrevProgressionHuntNumberR4 = ProShopManager.ProgressionHuntNumberR4;
		if(ProShopManager.ProgressionHuntNumberR4 < 40)
		{
			ProShopManager.ProgressionHuntNumberR4 ++;
		}
		else
		{
			ProShopManager.ProgressionHuntNumberR4 = 1;
			BowHunterMemory.SetProgressionHuntNumberR4(1);
		}

		// The store flag is set before the store call, as in the R3 case.
		ProShopManager.store_progressionHuntNumberR4 = true;

		ProShopManager.StoreProgressionHuntNumberR4(ProShopManager.ProgressionHuntNumberR4);
	}
	
	/// <summary>
	/// Marks the region 4 cash hunt just played, in memory and in storage.
	/// </summary>
	void MarkCashHuntPlayedR4()
	{
		// Of the 15 region 4 cash hunts, only the one matching cash_hunt_numberR4 is marked; a
		// number outside 1 to 15 marks nothing.
		if(ProShopManager.cash_hunt_numberR4 == 1)
		{
			ProShopManager.CashHunt1PlayedR4 = true;
			BowHunterMemory.SetCashHunt1PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 2)
		{
			ProShopManager.CashHunt2PlayedR4 = true;
			BowHunterMemory.SetCashHunt2PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 3)
		{
			ProShopManager.CashHunt3PlayedR4 = true;
			BowHunterMemory.SetCashHunt3PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 4)
		{
			ProShopManager.CashHunt4PlayedR4 = true;
			BowHunterMemory.SetCashHunt4PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 5)
		{
			ProShopManager.CashHunt5PlayedR4 = true;
			BowHunterMemory.SetCashHunt5PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 6)
		{
			ProShopManager.CashHunt6PlayedR4 = true;
			BowHunterMemory.SetCashHunt6PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 7)
		{
			ProShopManager.CashHunt7PlayedR4 = true;
			BowHunterMemory.SetCashHunt7PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 8)
		{
			ProShopManager.CashHunt8PlayedR4 = true;
			BowHunterMemory.SetCashHunt8PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 9)
		{
			ProShopManager.CashHunt9PlayedR4 = true;
			BowHunterMemory.SetCashHunt9PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 10)
		{
			ProShopManager.CashHunt10PlayedR4 = true;
			BowHunterMemory.SetCashHunt10PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 11)
		{
			ProShopManager.CashHunt11PlayedR4 = true;
			BowHunterMemory.SetCashHunt11PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 12)
		{
			ProShopManager.CashHunt12PlayedR4 = true;
			BowHunterMemory.SetCashHunt12PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 13)
		{
			ProShopManager.CashHunt13PlayedR4 = true;
			BowHunterMemory.SetCashHunt13PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 14)
		{
			ProShopManager.CashHunt14PlayedR4 = true;
			BowHunterMemory.SetCashHunt14PlayedR4(1);
		}

		if(ProShopManager.cash_hunt_numberR4 == 15)
		{
			ProShopManager.CashHunt15PlayedR4 = true;
			BowHunterMemory.SetCashHunt15PlayedR4(1);
		}
	}
	
	/// <summary>
	/// Marks the region 4 invitational hunt just played, in memory and in storage.
	/// </summary>
	void MarkInvitationalHuntPlayedR4()
	{
		// Of the four region 4 invitational hunts, only the one matching
		// Invitational_Hunt_NumberR4 is marked; any other number marks nothing.
		if(ProShopManager.Invitational_Hunt_NumberR4 == 1)
		{
			ProShopManager.InvitationalHunt1PlayedR4 = true;
			BowHunterMemory.SetInvitationalHunt1PlayedR4(1);
		}

		if(ProShopManager.Invitational_Hunt_NumberR4 == 2)
		{
			ProShopManager.InvitationalHunt2PlayedR4 = true;
			BowHunterMemory.SetInvitationalHunt2PlayedR4(1);
		}

		if(ProShopManager.Invitational_Hunt_NumberR4 == 3)
		{
			ProShopManager.InvitationalHunt3PlayedR4 = true;
			BowHunterMemory.SetInvitationalHunt3PlayedR4(1);
		}

		if(ProShopManager.Invitational_Hunt_NumberR4 == 4)
		{
			ProShopManager.InvitationalHunt4PlayedR4 = true;
			BowHunterMemory.SetInvitationalHunt4PlayedR4(1);
		}
	}
	
	void OnGUI()
	{
	}

	/// <summary>
	/// Reveals the results in one-second steps. Each step hides the previous pair's particles and
	/// shows the next label or pair with its particles. Nine waits pass before the level-up check,
	/// so the buttons appear after about 10 seconds, or 12 when a level-up prompt is shown.
	/// </summary>
	IEnumerator ShowDetails()
	{		
		yield return new WaitForSeconds(1f);
		objectiveParticle.SetActive(true);
		allowedTimeParticle.SetActive(true);
		objectiveVal.gameObject.SetActive(true);
		allowedTime.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		objectiveParticle.SetActive(false);
		allowedTimeParticle.SetActive(false);
		heartShotParticle.SetActive(true);
		timeUsedParticle.SetActive(true);
		heartShotVal.gameObject.SetActive(true);
		timeUsed.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		heartShotParticle.SetActive(false);
		timeUsedParticle.SetActive(false);
		lungShotParticle.SetActive(true);
		deerPresentParticle.SetActive(true);
		lungShotVal.gameObject.SetActive(true);
		deerPresent.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		lungShotParticle.SetActive(false);
		deerPresentParticle.SetActive(false);
		timeBonusParticle.SetActive(true);
		validKillsParticle.SetActive(true);
		timeBonusVal.gameObject.SetActive(true);
		validKills.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		timeBonusParticle.SetActive(false);
		validKillsParticle.SetActive(false);
		totalRewardParticle.SetActive(true);
		arrowsFiredParticle.SetActive(true);
		totalRewardVal.gameObject.SetActive(true);
		arrowsFired.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		totalRewardParticle.SetActive(false);
		arrowsFiredParticle.SetActive(false);
		xpAwardParticle.SetActive(true);
		xpAward.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		xpAwardParticle.SetActive(false);
		longestRangeKillParticle.SetActive(true);
		xpToNextLevelParticle.SetActive(true);
		longestRangeKill.gameObject.SetActive(true);
		xpToNextLevel.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		longestRangeKillParticle.SetActive(false);
		xpToNextLevelParticle.SetActive(false);
		largestKillParticle.SetActive(true);
		largestKill.gameObject.SetActive(true);
		yield return new WaitForSeconds(1f);
		largestKillParticle.SetActive(false);

		// The flag is cleared before the prompt opens, so the level-up prompt is shown once for
		// one level increase.
		if(XPLevelManager.levelIncreased)
		{
			yield return new WaitForSeconds(2f);
			XPLevelManager.levelIncreased = false;
			LevelUpPromptObject.SetActive(true);
		}

		yield return new WaitForSeconds(1f);

		// The FB SDK is initialised before the buttons appear, so it is set up by the time Share
		// can be pressed, provided the device was online here.
		if(CheckInternetConnection.connectedOnWeb)
		{
			CallFBInit();
		}
		
		Hunt_Button.SetActive(true);
		Share_Button.SetActive(true);
		Trophy_Button.SetActive(true);
	}
	
	/// <summary>
	/// Works out the time left. For allowedTime "5:30" and missionTime 100: 330 - 100 = 230
	/// seconds, giving Mins 3 and Secs 50, returned as "03:50".
	/// </summary>
	string GetRemainingTime()
	{
		// The label must hold one minute digit, one separator character and two second digits;
		// int.Parse throws on text of any other shape.
		int mn = int.Parse(allowedTime.text.Substring(0, 1));
		int sc = int.Parse(allowedTime.text.Substring(2, 2));

		int timer = (mn * 60) + sc;
		
		int new_timer = timer - MissionControl.missionTime;

		// Dividing by 60f and flooring gives whole minutes; the seconds are what is left after
		// taking those minutes out.
		int Mins = UnityEngine.Mathf.FloorToInt(new_timer / 60f);
		int Secs = UnityEngine.Mathf.FloorToInt(new_timer - Mins * 60);
		
		string clock = string.Format("{0:00}:{1:00}", Mins, Secs);
		
		return clock;
	}

	/// <summary>
	/// Returns the time bonus as a string, which callers parse back with int.Parse to add into
	/// totals.
	/// </summary>
	string GetTimeBonus()
	{
		// The allowed time is parsed only to build new_timer, so allowedTime must already be in
		// the one-digit-minute form when this runs.
		int mn = int.Parse(allowedTime.text.Substring(0, 1));
		int sc = int.Parse(allowedTime.text.Substring(2, 2));
		
		int timer = (mn * 60) + sc;

		int new_timer = timer - MissionControl.currentTime;
		
		int b_sc = 0;
		
		int remainder = 0;
		
		// Since new_timer is timer minus currentTime, the remainder equals
		// MissionControl.currentTime and the parsed limit cancels out. Two integer divisions
		// follow: currentTime 125 gives 41 after dividing by 3 and then 20 after dividing by 2.
		remainder = (timer - new_timer);

		remainder = remainder / 3 / 2;

		b_sc = remainder;

		return b_sc.ToString();
	}

	/// <summary>
	/// FB.Init runs only when the SDK is not yet initialised; both callbacks it gets are empty
	/// methods of this class.
	/// </summary>
	private void CallFBInit()
	{
		if (!FB.IsInitialized)
		{
			FB.Init(OnInitComplete, OnHideUnity);
		}
	}
	
	private void OnInitComplete()
	{
	}
	
	private void OnHideUnity(bool isGameShown)
	{
	}

	/// <summary>
	/// Asks for the email and publish_actions permissions, and only when no user is logged in; the
	/// outcome arrives in LoginCallback.
	/// </summary>
	private void CallFBLogin()
	{
		if (!FB.IsLoggedIn)
		{
			FB.Login("email,publish_actions", LoginCallback);
		}
	}

	/// <summary>
	/// The outcome is recorded only as text in lastResponse: an error, a cancelled login (no error
	/// but still logged out), or success.
	/// </summary>
	void LoginCallback(FBResult result)
	{
		if (result.Error != null)
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
		}
		else
		{
			lastResponse = "Login was successful!";
		}
	}
	
	private void CallFBLogout()
	{
		FB.Logout();
	}
	
	/// <summary>
	/// Handles FB API responses in priority order: error first, then text, then texture, else
	/// empty. The texture is cleared first so one from an earlier response is not kept.
	/// </summary>
	protected void Callback(FBResult result)
	{
		lastResponseTexture = null;
		// Some platforms return the empty string instead of null.
		if (!string.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!string.IsNullOrEmpty(result.Text))
		{
			lastResponse = "Success Response:\n" + result.Text;
		}
		else if (result.Texture != null)
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
		}
		else 
		{
			lastResponse = "Empty Response\n";
		}
	}
	
	/// <summary>
	/// Captures the screen and posts it to the logged-in user's photos.
	/// </summary>
	IEnumerator TakeScreenshot()
	{
		// Waiting for the end of the frame lets ReadPixels read the fully rendered frame.
		yield return new WaitForEndOfFrame();
		
		// Reads a rectangle of the size taken in Start into tex; Apply uploads the pixels before
		// the PNG is encoded.
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0 );
		tex.Apply();
		
		if(tex != null)
		{
			byte[] screenshot = tex.EncodeToPNG();
			
			// The form carries the PNG bytes under the field image with a file name, plus a
			// message field.
			WWWForm wwwForm = new WWWForm();
			wwwForm.AddBinaryData("image", screenshot, "LevelWin.png");
			wwwForm.AddField("message", "Hello! Level Win Statistics BowHunter2015");
			
			// A login is requested if needed, but the post below only happens when IsLoggedIn is
			// already true at the moment it is checked.
			if (!FB.IsLoggedIn)
			{
				CallFBLogin();
			}
			if(FB.IsLoggedIn)
			{
				FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
				// Share is hidden once the post has been sent, so the same screen cannot post
				// again.
				Share_Button.SetActive(false);
			}
		}
	}

}
