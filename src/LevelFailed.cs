/*
 * Runs the screen shown after a failed hunt. Start fills tk2d text meshes with the hunt's
 * objective, time limit, time used and kill statistics, which it reads from static state on other
 * managers, and then hides every line. The first Update starts the ShowDetails coroutine, which
 * reveals the lines in pairs with particle effects and then shows the exit buttons. After that,
 * Update runs each frame: it saves the equipped arrow count, recomputes the skip price and polls
 * four public static button flags. When a flag is set, Update clears it, saves bow decay and
 * battery counters, may award 10 cash and queue level-end details for posting, and leaves through
 * the scene named LoadingScene.
 */
using UnityEngine;
using System.Collections;

public class LevelFailed : MonoBehaviour {
	/// <summary>
	/// The exit buttons start hidden in Start. ShowDetails turns them on after its last delay, so
	/// the player can leave only once every statistic has been revealed.
	/// </summary>
	public GameObject Trophy_Button;
	public GameObject Repeat_Button;
	public GameObject Skip_Button;
	public GameObject SkipHunt_Price;
	public GameObject huntButton;
	
	/// <summary>
	/// Guards ShowDetails so that it starts once. Without this guard, Update would start a new
	/// coroutine every frame, and the reveal sequence would restart over and over.
	/// </summary>
	private bool showingDetails;
	
	/// <summary>
	/// Each of these four flags is public and static, so anything can raise it and its value
	/// outlives a scene load. Start sets all four to false. Update then treats a true flag as a
	/// one-shot request: it clears the flag before acting on it, so the scene change is started
	/// once.
	/// </summary>
	public static bool isTrophyButton = false;
	public static bool isRepeatHuntButton;
	public static bool isSkipHuntButton;
	public static bool isHuntButton;
	
	/// <summary>
	/// Each text mesh on this line, except the skip price, has a particle object with a matching
	/// name on the next line. ShowDetails turns each text mesh on together with its particle.
	/// </summary>
	public tk2dTextMesh objective,objectiveVal,heartShotVal,lungShotVal,timeBonusVal,totalRewardVal,xpAward,xpToNextLevel,allowedTime,timeUsed,deerPresent,validKills,arrowsFired,arrowsBroken,longestRangeKill,largestKill,SkipHuntPriceText;
	
	public GameObject congratsParticle1;
	public GameObject objectiveParticle,heartShotParticle,lungShotParticle,timeBonusParticle,totalRewardParticle,xpAwardParticle,xpToNextLevelParticle,allowedTimeParticle,timeUsedParticle,deerPresentParticle,validKillsParticle,arrowsFiredParticle,arrowsBrokenParticle,longestRangeKillParticle,largestKillParticle;
	/// <summary>
	/// Holds half the gold price of the recommended bow. Update sets it every frame, the skip-hunt
	/// branch charges it, and ShowDetails displays it for progression hunts.
	/// </summary>
	int bow_price;
	// Use this for initialization
	void Start () {
		// The static flags keep their values across scene loads, so a button press left over from
		// an earlier visit is cleared here. Without this, such a press could fire on the first
		// frame.
		isTrophyButton = false;
		isRepeatHuntButton = false;
		isSkipHuntButton = false;
		isHuntButton = false;
		// The buttons and the price label are blank until ShowDetails has run to its end.
		Trophy_Button.SetActive(false);
		Skip_Button.SetActive(false);
		huntButton.SetActive(false);
		Repeat_Button.SetActive(false);
		SkipHuntPriceText.text = string.Empty;
		
		if(MissionManager.Hunt_type == 1)//Progression Hunt
		{
			// In areas 1 and 2 the objective text stays as it was set on the object. Hunt numbers
			// count from 1, so each lookup subtracts 1 to get the array index.
			if(SnapToCenter.currentArea == 1)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 2)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 3)
			{
				objective.text = HuntListStringCSVR3.LevelObjective[ProShopManager.ProgressionHuntNumberR3-1];
			}
			else if(SnapToCenter.currentArea == 4)
			{
				// The area 4 progression lookup uses the previous hunt number rather than the
				// current one. The skip-hunt branch copies the current number into that previous
				// field before it advances.
				objective.text = HuntListStringCSVR4.LevelObjective[ProShopManager.PrevProgressionHuntNumberR4-1];
			}
		}
		else if(MissionManager.Hunt_type == 2)//CashHunt
		{
			if(SnapToCenter.currentArea == 1)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 2)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 3)
			{
				objective.text = HuntListStringCSVR3.CashHuntObjective[ProShopManager.cash_hunt_numberR3-1];
			}
			else if(SnapToCenter.currentArea == 4)
			{
				objective.text = HuntListStringCSVR4.CashHuntObjective[ProShopManager.cash_hunt_numberR4-1];
			}
		}
		else if(MissionManager.Hunt_type == 3)//InvitationalHunt
		{
			if(SnapToCenter.currentArea == 1)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 2)
			{
					// reserved and not doing anything
			}
			else if(SnapToCenter.currentArea == 3)
			{
				objective.text = HuntListStringCSVR3.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR3-1];
			}
			else if(SnapToCenter.currentArea == 4)
			{
				objective.text = HuntListStringCSVR4.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR4-1];
			}
		}
		
		// The objective and total-reward fields both show 10, which is the cash that the exit
		// handlers award through IncreaseProgressionCash(10). The heart-shot, lung-shot,
		// time-bonus and XP fields all show zero.
		objectiveVal.text = "10";
		heartShotVal.text = 0 + string.Empty;
		lungShotVal.text = 0 + string.Empty;
		timeBonusVal.text = "0";
		totalRewardVal.text = 10.ToString();
		xpAward.text = "0";
		
		// Shows the XP still needed to reach the next level, as maxXp minus curXp. For example,
		// with a max of 1000 and a current value of 640, the screen shows 360.
		float sum = XPLevelManager.maxXp - XPLevelManager.curXp;
		xpToNextLevel.text = sum.ToString();
		
		// The time limit comes from a different table for each area and hunt type. Trim removes
		// surrounding whitespace, because GetRemainingTime reads fixed character positions from
		// this text.
		if(SnapToCenter.currentArea == 1)
		{
			if(MissionManager.Hunt_type == 1)//Progression Hunt
			{
					// reserved and not doing anything
			}
			else if(MissionManager.Hunt_type == 2)//Cash Hunt
			{
					// reserved and not doing anything
			}
			else if(MissionManager.Hunt_type == 3)//Invitational Hunt
			{
					// reserved and not doing anything
			}
		}
		else if(SnapToCenter.currentArea == 2)
		{
			if(MissionManager.Hunt_type == 1)//Progression Hunt
			{
					// reserved and not doing anything
			}
			else if(MissionManager.Hunt_type == 2)//Cash Hunt
			{
					// reserved and not doing anything
			}
			else if(MissionManager.Hunt_type == 3)//Invitational Hunt
			{
					// reserved and not doing anything
			}
		}
		else if(SnapToCenter.currentArea == 3)
		{
			if(MissionManager.Hunt_type == 1)//Progression Hunt
			{
				allowedTime.text = ProgressionHuntManagerR3.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR3-1].Trim();
			}
			else if(MissionManager.Hunt_type == 2)//Cash Hunt
			{
				allowedTime.text = HuntListStringCSVR3.CashHuntCashTime[ProShopManager.cash_hunt_numberR3-1].Trim();
			}
			else if(MissionManager.Hunt_type == 3)//Invitational Hunt
			{
				allowedTime.text = HuntListStringCSVR3.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR3-1].Trim();
			}
		}
		else if(SnapToCenter.currentArea == 4)
		{
			if(MissionManager.Hunt_type == 1)//Progression Hunt
			{
				allowedTime.text = ProgressionHuntManagerR4.LevelTimeLimit[ProShopManager.ProgressionHuntNumberR4-1].Trim();
			}
			else if(MissionManager.Hunt_type == 2)//Cash Hunt
			{
				allowedTime.text = HuntListStringCSVR4.CashHuntCashTime[ProShopManager.cash_hunt_numberR4-1].Trim();
			}
			else if(MissionManager.Hunt_type == 3)//Invitational Hunt
			{
				allowedTime.text = HuntListStringCSVR4.InvitationalHuntTime[ProShopManager.Invitational_Hunt_NumberR4-1].Trim();
			}
		}
		
		// This line must stay after the allowedTime assignments above, because GetRemainingTime
		// parses allowedTime.text. In areas 1 and 2, that text is whatever the object already
		// held.
		timeUsed.text = GetRemainingTime();
		deerPresent.text = GameManager.numDeersPresent.ToString();
		validKills.text = GameManager.deerKilled.ToString();
		arrowsFired.text = PlayerControlScript.arrowsFired.ToString();
		// The broken-arrow field is left blank on this screen.
		arrowsBroken.text = string.Empty;
		longestRangeKill.text = HitSizeCalculator.longestRangeKill.ToString();
		largestKill.text = HitSizeCalculator.largestKill.ToString();
		
		// All statistics and their particles start hidden, so that ShowDetails can reveal them one
		// step at a time.
		congratsParticle1.SetActive(false);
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
		
		showingDetails = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs every frame and writes the player's current arrow count to the stored counter for
		// the equipped arrow. Values 1 and 2 both write counter 1, values 3 to 7 write counters 2
		// to 6, and values 8 to 18 write the counter with the same number. Any other value writes
		// nothing.
		switch(ProShopManager.arrowEquipped)
		{
		case 1: 
			BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
			break;
		case 2:
			BowHunterMemory.SetArrow1Counter(PlayerControlScript.ArrowCount);
			break;
		case 3:
			BowHunterMemory.SetArrow2Counter(PlayerControlScript.ArrowCount);
			break;
		case 4:
			BowHunterMemory.SetArrow3Counter(PlayerControlScript.ArrowCount);
			break;
		case 5:	
			BowHunterMemory.SetArrow4Counter(PlayerControlScript.ArrowCount);
			break;
		case 6:
			BowHunterMemory.SetArrow5Counter(PlayerControlScript.ArrowCount);
			break;
		case 7:
			BowHunterMemory.SetArrow6Counter(PlayerControlScript.ArrowCount);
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
		
		// This is recomputed every frame from the R3 recommended-bow table, indexed by
		// ProgressionHuntNumberR3-1 like the other readers of that table, whatever the current
		// area is; bow numbers count from 1. Integer halving drops the remainder, so 301 gives a skip price of 150.
		bow_price = int.Parse(Storage.BowPrice_Gold[int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR3-1])-1]);
		// The skip price is computed before ShowDetails starts, on this same frame, so the price
		// is set by the time the coroutine displays it.
		bow_price = bow_price/2;
		
		if(!showingDetails)
		{
			StartCoroutine(ShowDetails());
			showingDetails = true;
		}
			
		// Setting an object active when it is already active does nothing, so repeating this every
		// frame only has an effect on the first frame.
		congratsParticle1.SetActive(true);
		
		// This is the hunt button, which ShowDetails shows only for cash and invitational hunts.
		// The handler stores the end-of-level bow decay for the equipped bow. It also stores the
		// thermal and optics battery counters, so that they carry over into the next scene.
		if(isHuntButton)
		{
			isHuntButton = false;
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
		
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			// Progression hunts get no cash on this path. Cash and invitational hunts get 10.
			if(MissionManager.Hunt_type == 2 || MissionManager.Hunt_type == 3)//  current cash & invitational hunt = 10;
			{
				ProShopManager.increaseProgressionCash = true;
				ProShopManager.IncreaseProgressionCash(10);

				// Details are queued only when the device is online and a player ID other than 0
				// is stored. Otherwise the cash is still granted and the scene still changes.
				if(CheckInternetConnection.connectedOnWeb && BowHunterMemory.GetPlayerID() != 0)
				{				
					LevelEndPosters.postLevelEndDetails = true;
					
					if(MissionManager.Hunt_type == 2)
					{
						// Builds the request string for a lost cash hunt and places it in
						// LevelEndPosters' static fields. The string embeds the R3 hunt counters,
						// 10 normal currency, zero XP and the kill statistics. The broken-arrow
						// count is arrowsFired divided with integer division, so 7 arrows fired
						// gives 3.
						LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
							+"false"+"\",\"region\":\"1\",\"hunt_type\":\"cash\",\"progression_hunt_num\":\""
								+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
									+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
										+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
											+10+"\",\"xp_earned\":\""
												+0+"\",\"largest_kill\":\""
													+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
														+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
															+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
																+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																	+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
					}
					else if(MissionManager.Hunt_type == 3)
					{
						LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
							+"false"+"\",\"region\":\"1\",\"hunt_type\":\"invitational\",\"progression_hunt_num\":\""
								+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
									+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
										+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
											+10+"\",\"xp_earned\":\""
												+0+"\",\"largest_kill\":\""
													+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
														+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
															+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
																+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																	+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
					}
				}
			}
			
			// Stores the destination in LoadingScene.levelName before switching to the scene named
			// LoadingScene. Unused assets are released first. The two flags ask the shop screen to
			// open in its level-complete state with bow decay shown.
			LoadingScene.levelName = "ProShop";
			ProShopManager.fromLevelCompleteScreen = true;
			BowDecay.showBowDecay = true;
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
		// The trophy button awards 10 cash for every hunt type. Unlike the hunt button, it sets
		// none of the shop entry flags before loading the trophy room.
		if(isTrophyButton)
		{
			isTrophyButton = false;	
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			
			ProShopManager.increaseProgressionCash = true;
			ProShopManager.IncreaseProgressionCash(10);

			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
		
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			if(CheckInternetConnection.connectedOnWeb && BowHunterMemory.GetPlayerID() != 0)
			{				
				LevelEndPosters.postLevelEndDetails = true;
				
				if(MissionManager.Hunt_type == 1)
				{
					// For progression hunts, the XP field is the hunt's XP reward divided by 5
					// with integer division. For example, a reward of 250 gives 50, and 252 also
					// gives 50. The reward is read from ProgressionHuntManager at the R3 hunt
					// number.
					LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
						+"false"+"\",\"region\":\"1\",\"hunt_type\":\"progression\",\"progression_hunt_num\":\""
							+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
								+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
									+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
										+10+"\",\"xp_earned\":\""
											+int.Parse(ProgressionHuntManager.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR3-1])/5+"\",\"largest_kill\":\""
												+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
													+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
														+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
															+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
				}
				else if(MissionManager.Hunt_type == 2)
				{
					LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
						+"false"+"\",\"region\":\"1\",\"hunt_type\":\"cash\",\"progression_hunt_num\":\""
							+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
								+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
									+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
										+10+"\",\"xp_earned\":\""
											+0+"\",\"largest_kill\":\""
												+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
													+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
														+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
															+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
				}
				else if(MissionManager.Hunt_type == 3)
				{
					LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
											+"false"+"\",\"region\":\"1\",\"hunt_type\":\"invitational\",\"progression_hunt_num\":\""
												+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
													+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
														+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
															+10+"\",\"xp_earned\":\""
																+0+"\",\"largest_kill\":\""
																	+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
																		+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
																			+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
																				+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																					+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
				}
			}
			LoadingScene.levelName = "TrophyRoom";
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
		
		// Repeat resets the shop's screen-state flags so that the shop opens on its main view with
		// no popup. It does not set fromLevelCompleteScreen or showBowDecay, which the hunt and
		// skip paths both set.
		if(isRepeatHuntButton)
		{
			isRepeatHuntButton = false;	
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			ProShopManager.increaseProgressionCash = true;
			ProShopManager.IncreaseProgressionCash(10);
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
		
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			LoadingScene.levelName = "ProShop";
			ProShopManager.isMainProShop = true;
			ProShopManager.isBowClicked = false;
			ProShopManager.isBowUpgrade = false;
			ProShopManager.isArrowSelection = false;
			ProShopManager.isAreaSelection = false;
			ProShopManager.isLevelSelection = false;
			ProShopManager.isProShopPopup = false;
			
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
		// The flag, the 10 cash and the battery saves all happen before the price check. If the
		// hunt is not a progression hunt, or the player's gold is not strictly greater than
		// bow_price, no charge is made and no scene is loaded. For example, 150 gold against a
		// price of 150 does not skip.
		if(isSkipHuntButton)
		{
			isSkipHuntButton = false;
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			ProShopManager.increaseProgressionCash = true;
			ProShopManager.IncreaseProgressionCash(10);
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
		
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			if(MissionManager.Hunt_type == 1
					&& Storage.totalGold > bow_price)//skip checks only the progression hunt
			{
				ProShopManager.skiphunt = true;
				// The skip price is charged through ProShopManager, with the skiphunt flag set
				// first. The same flag-then-call pattern is used for IncreaseProgressionCash and
				// the Store calls.
				ProShopManager.SkipHunt(bow_price);
				
				if(SnapToCenter.currentArea == 1)
				{
					//reserved
				}
				if(SnapToCenter.currentArea == 2)
				{
					//reserved
				}
				if(SnapToCenter.currentArea == 3)
				{
					// The old number is saved as the previous hunt number, and then the counter
					// advances. It wraps after hunt 40, so hunt 12 moves to 13 and hunt 40 moves
					// back to 1. On a wrap, 1 is also written to BowHunterMemory. In both cases
					// the new number is stored through StoreProgressionHuntNumberR3.
					ProShopManager.PrevProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3;
					if(ProShopManager.ProgressionHuntNumberR3 < 40)
					{
						ProShopManager.ProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3+1;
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
					// This is the area 4 counterpart of the R3 block. Its saved previous number is
					// the one that Start later reads for the area 4 progression objective.
					ProShopManager.PrevProgressionHuntNumberR4 = ProShopManager.ProgressionHuntNumberR4;
					if(ProShopManager.ProgressionHuntNumberR4 < 40)
					{
						ProShopManager.ProgressionHuntNumberR4 = ProShopManager.ProgressionHuntNumberR4+1;
					}
					else
					{
						ProShopManager.ProgressionHuntNumberR4 = 1;
						BowHunterMemory.SetProgressionHuntNumberR4(1);
					}
					ProShopManager.store_progressionHuntNumberR4 = true;
					ProShopManager.StoreProgressionHuntNumberR4(ProShopManager.ProgressionHuntNumberR4);
				}
				
				
				if(CheckInternetConnection.connectedOnWeb && BowHunterMemory.GetPlayerID() != 0)
				{				
					LevelEndPosters.postLevelEndDetails = true;
					
					if(MissionManager.Hunt_type == 1)
					{
						// The hunt number is read after the increment above, so the posted
						// progression number is the next hunt's number. Normal currency is sent as
						// 0 on this path, and the XP field is the reward of that next hunt divided
						// by 5.
						LevelEndPosters.levelEndDetailsUrl = "http://game-api.example/admin/api-player-level-status/create?json={\"data\":[{\"id\":\""+BowHunterMemory.GetPlayerID()+"\",\"levelwin\":\""
							+"false"+"\",\"region\":\"1\",\"hunt_type\":\"progression\",\"progression_hunt_num\":\""
								+ProShopManager.ProgressionHuntNumberR3+"\",\"cash_hunt_num\":\""
									+ProShopManager.cash_hunt_numberR3+"\",\"invitational_hunt_num\":\""
										+ProShopManager.Invitational_Hunt_NumberR3+"\",\"premium_currency_won\":\""+0+"\",\"normal_currency_won\":\""
											+0+"\",\"xp_earned\":\""
												+int.Parse(ProgressionHuntManager.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR3-1])/5+"\",\"largest_kill\":\""
													+HitSizeCalculator.largestKill.ToString()+"\",\"longest_kill\":\""
														+HitSizeCalculator.longestRangeKill.ToString()+"\",\"valid_kills\":\""
															+GameManager.deerKilled.ToString()+"\",\"arrows_fired\":\""
																+PlayerControlScript.arrowsFired.ToString()+"\",\"arrows_broken\":\""
																	+(PlayerControlScript.arrowsFired/2).ToString()+"\",\"apikey\":\"YOUR_API_KEY\"}]}";
					}
				}
				
				LoadingScene.levelName = "ProShop";
				ProShopManager.fromLevelCompleteScreen = true;
				BowDecay.showBowDecay = true;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("LoadingScene");
			}
		}
	}

	void DrawProgress(Vector2 location, Vector2 size, float progress)
	{
	}
	
	void OnGUI()
	{		
	}
	
	/// <summary>
	/// Reveals the statistics at one-second steps. At most steps a left-column and a right-column
	/// line appear together, and their particles play for one step. After eleven waits, about
	/// eleven seconds, the trophy and repeat buttons appear. Next comes either the skip button with
	/// its price, for progression hunts, or the hunt button, for the other hunt types. The
	/// coroutine runs on this component, so it stops if the scene is unloaded before it ends.
	/// </summary>
	IEnumerator ShowDetails()
	{
		yield return new WaitForSeconds(1.0f);
		objective.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		objectiveParticle.SetActive(true);
		allowedTimeParticle.SetActive(true);
		objectiveVal.gameObject.SetActive(true);
		allowedTime.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		objectiveParticle.SetActive(false);
		allowedTimeParticle.SetActive(false);
		heartShotParticle.SetActive(true);
		timeUsedParticle.SetActive(true);
		heartShotVal.gameObject.SetActive(true);
		timeUsed.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		heartShotParticle.SetActive(false);
		timeUsedParticle.SetActive(false);
		lungShotParticle.SetActive(true);
		deerPresentParticle.SetActive(true);
		lungShotVal.gameObject.SetActive(true);
		deerPresent.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		lungShotParticle.SetActive(false);
		deerPresentParticle.SetActive(false);
		timeBonusParticle.SetActive(true);
		validKillsParticle.SetActive(true);
		timeBonusVal.gameObject.SetActive(true);
		validKills.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		timeBonusParticle.SetActive(false);
		validKillsParticle.SetActive(false);
		totalRewardParticle.SetActive(true);
		arrowsFiredParticle.SetActive(true);
		totalRewardVal.gameObject.SetActive(true);
		arrowsFired.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		totalRewardParticle.SetActive(false);
		arrowsFiredParticle.SetActive(false);
		xpAwardParticle.SetActive(true);
		// The broken-arrow line appears without a particle effect, and the XP-to-next-level
		// particle appears at the next step instead. That keeps the pairing with the longest-range
		// line.
		arrowsBroken.gameObject.SetActive(true);
		xpAward.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		xpAwardParticle.SetActive(false);
		longestRangeKillParticle.SetActive(true);
		xpToNextLevelParticle.SetActive(true);
		longestRangeKill.gameObject.SetActive(true);
		xpToNextLevel.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		longestRangeKillParticle.SetActive(false);
		xpToNextLevelParticle.SetActive(false);
		largestKillParticle.SetActive(true);
		largestKill.gameObject.SetActive(true);
		yield return new WaitForSeconds(1.0f);
		largestKillParticle.SetActive(false);
		// There is one extra second of pause after the last statistic before the buttons become
		// clickable.
		yield return new WaitForSeconds(1.0f);
		Trophy_Button.SetActive(true);

		//SkipHunt_Button only apears when progression hunt is selected
		if(MissionManager.Hunt_type == 1)
		{
			Skip_Button.SetActive(true);
			huntButton.SetActive(false);
		}
		else
		{
			Skip_Button.SetActive(false);
			huntButton.SetActive(true);
		}
		Repeat_Button.SetActive(true);
		if(MissionManager.Hunt_type == 1)
		{
			// Only progression hunts get a price label, because they are the only hunts with a
			// visible skip button. For other hunt types the text stays empty, as Start set it.
			SkipHuntPriceText.text = bow_price.ToString();
		}
	}
	
	/// <summary>
	/// Converts the allowed-time text to seconds. It needs at least four characters: a single
	/// minute digit at index 0, any character at index 1, and two second digits at indexes 2 and 3.
	/// Shorter text makes Substring throw. For example, "3:30" gives 3*60+30 = 210 seconds. With
	/// MissionControl.currentTime at 45, 165 seconds remain, which is 2 minutes and 45 seconds, and
	/// the result is "02:45". The format pads each part to two digits.
	/// </summary>
	private string GetRemainingTime()
	{
		int levelTime = int.Parse(allowedTime.text.Substring(0, 1));
		int levelDecimal = int.Parse(allowedTime.text.Substring(2, 2));
		int levelTimeToMinute = (levelTime*60) + levelDecimal;
		
		int remainingTime = levelTimeToMinute - MissionControl.currentTime;
		
		int minutes = Mathf.FloorToInt(remainingTime / 60F);
        int seconds = Mathf.FloorToInt(remainingTime - minutes * 60);
		
		string remainTime = string.Format("{0:00}:{1:00}",minutes, seconds);
		
		return remainTime;
	}
}
