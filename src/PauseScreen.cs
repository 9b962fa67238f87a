using UnityEngine;

/// <summary>
/// Pause menu driven by static click flags set elsewhere; each flag is consumed here in Update and
/// cleared before acting so one click fires once.
/// </summary>
public class PauseScreen : MonoBehaviour {
	
	public static bool isMenuButton, isHuntsButton, isResumeButton, isProshopButton, isSkipHuntButton;
	public GameObject skipHuntPrompt, skipHuntButton, huntsButton, proshopButton, menuButton;
	public static bool isSkipCloseButton, isSkipNowButton;
	bool isSkipHuntPrompt;
	public tk2dTextMesh skipValue;
	public int mainMenuNum = 0;
	public AudioClip audio_clip;
	
	int bow_price, skip_price; //bow_price is halved
	
	// Use this for initialization
	void Start () {
		//set skip prompt and button
		isSkipHuntPrompt = false;
		// Prompt starts hidden; Update re-applies its visibility from isSkipHuntPrompt every
		// frame.
		skipHuntPrompt.SetActive(false);
		// Only progression hunts show the skip button, so the other buttons shift down one slot to
		// make room for it.
		if(MissionManager.Hunt_type == 1){ //isProgressionHunt
			skipHuntButton.SetActive(true);
			skipHuntButton.transform.localPosition = new Vector3(0.0f, 1.5f , 6.7f);
			huntsButton.transform.localPosition = new Vector3(0.0f, -.1f, 6.7f);
			proshopButton.transform.localPosition = new Vector3(0.0f, -1.6f, 6.7f);
			menuButton.transform.localPosition = new Vector3(0.0f, -3.2f, 6.7f);
		} else {
			skipHuntButton.SetActive(false);
			huntsButton.transform.localPosition = new Vector3(0.0f, 1.5f, 6.7f);
			proshopButton.transform.localPosition = new Vector3(0.0f, -.1f, 6.7f);
			menuButton.transform.localPosition = new Vector3(0.0f, -1.6f, 6.7f);
		}
		//end skip prompt and button
		
		
		//reset buttons
		isMenuButton = false;
		// Static flags outlive the scene, so a click left over from a previous pause must be
		// cleared on start.
		isHuntsButton = false;
		isResumeButton = false;
		isProshopButton = false;
		isSkipHuntButton = false;
		//end
		
		//reset prompt buttons
		isSkipCloseButton = false;
		isSkipNowButton = false;
	}
	
	// Update is called once per frame
	void Update () {
	//set skip value
		if (SnapToCenter.currentArea == 1){ //for R1
		} else if (SnapToCenter.currentArea == 2){ //for R2
		} else if (SnapToCenter.currentArea == 3){ //for R3
			// Recommended bow for the current R3 hunt is looked up, then its gold price parsed from
			// the price table; hunt and bow numbers both count from 1.
			bow_price = int.Parse(Storage.BowPrice_Gold[int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR3-1])-1]);
		} else if (SnapToCenter.currentArea == 4){ //for R4
			bow_price = int.Parse(Storage.BowPrice_Gold[int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR4-1])-1]);		
		}
		
		// The skip cost is half the recommended bow price, e.g. a 900 gold bow makes the skip cost
		// 450. Outside areas 3 and 4 bow_price is not reassigned, so the previous value is halved
		// again each frame.
		bow_price = bow_price/2;
		// skip_price is computed but the shown text and the payment both use bow_price.
		skip_price = int.Parse(MissionControl.objectiveVal.ToString()) + 100;
		
		// Recomputed every frame so the prompt text follows the current hunt number.
		skipValue.text = bow_price.ToString();
	//end
	
	//prompt
		if (isSkipHuntPrompt){
			skipHuntPrompt.SetActive(true);	
		} else {
			skipHuntPrompt.SetActive(false);
		}
	//end
		
	//if isMenuButton is clicked
		if (isMenuButton && !isSkipHuntPrompt){
			// Every menu action below is ignored while the skip prompt is open, so only the
			// prompt's own buttons respond.
			isMenuButton = false;
			
			//save last bow decayed
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			
			//save last arrow equipped count
			UpdateArrowCount();
			
			//play audio click			
			audio.PlayOneShot(audio_clip);
			
			//stored thermal battery timer
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			//proceed to main menu
			LoadingScene.levelName = "MainMenu";
			// Unload before switching scenes; LoadingScene then reads levelName to load the real
			// target.
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
	//end
		
	//if isHuntsButton is clicked
		if (isHuntsButton && !isSkipHuntPrompt){
			isHuntsButton = false;
			
			//save last bow decayed
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			
			//save last arrow equipped count
			UpdateArrowCount();
			
			//determine if you came from proshop for bow decay
			ProShopManager.fromLevelCompleteScreen = true;
			// Tells the shop scene to show the bow decay screen on arrival.
			BowDecay.showBowDecay = true;
			
			//play audio click			
			audio.PlayOneShot(audio_clip);
			
			//stored thermal battery timer
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			//proceed to hunt selection
			LoadingScene.levelName = "ProShop";
			ProShopManager.isMainProShop = false;
			ProShopManager.isBowClicked = false;
			ProShopManager.isBowUpgrade = false;
			ProShopManager.isArrowSelection = false;
			ProShopManager.isAreaSelection = false;
			// Opens the shop straight on hunt selection; exactly one of these view flags is set
			// true.
			ProShopManager.isLevelSelection = true;
			ProShopManager.isProShopPopup = false;
			Resources.UnloadUnusedAssets();
			Application.LoadLevel("LoadingScene");
		}
	//end
		
	//if isResumeButton is clicked
		if (isResumeButton && !isSkipHuntPrompt){
			// Resume only unpauses; nothing is saved because the hunt continues.
			isResumeButton = false;
			
			//play audio click
			audio.PlayOneShot(audio_clip);
			
			//call resume
			GameManager.isPaused = false;
		}
	//end
		
	//if isProshopButton is clicked
		if (isProshopButton && !isSkipHuntPrompt){
			isProshopButton = false;
			
			//stored thermal battery timer
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
			BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
			BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
			BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
			//save last bow decayed
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			
			//save last arrow equipped count
			UpdateArrowCount();
			
			//play audio click
			audio.PlayOneShot(audio_clip);
			
			//proceed to pro shop
			LoadingScene.levelName = "ProShop";
			// Opens the main shop view instead of hunt selection.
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
	//end
		
	//if isSkipHuntButton is clicked
		if (isSkipHuntButton && !isSkipHuntPrompt){
			isSkipHuntButton = false;
			
			//switch prompt
			isSkipHuntPrompt = true;
		}
	//end
		
	//if isSkipCloseButton is clicked
		if(isSkipCloseButton && isSkipHuntPrompt){
			isSkipCloseButton = false;
			
			//back to pause screen
			isSkipHuntPrompt = false;
		}
	//end
		
	//if isSkipNowButton is clicked
		if (isSkipNowButton && isSkipHuntPrompt){
			// Both flags are cleared first, so if the gold check fails the prompt simply closes
			// with nothing charged.
			isSkipNowButton = false;
			isSkipHuntPrompt = false;
			
			//determines which hunt is being played
			//sets the progressionhuntnumber
			if(MissionManager.Hunt_type == 1 && Storage.totalGold > bow_price){//isProgressionHunt
				
				//stored thermal battery timer
				BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
				BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
				BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
				BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
			
				//determine what area you're in, pay bow price, deduct gold and go to proshop to select hunts
				ProShopManager.skiphunt = true;
				// Gold is deducted before the hunt number advances.
				ProShopManager.SkipHunt(bow_price);
				
				// Assigned again inside the area branch; this covers the other areas too.
				ProShopManager.PrevProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3;
				
				if (SnapToCenter.currentArea == 1){ //for R1
				} else if (SnapToCenter.currentArea == 2){ //for R2
				} else if (SnapToCenter.currentArea == 3){ //for R3
					ProShopManager.PrevProgressionHuntNumberR3 = ProShopManager.ProgressionHuntNumberR3;
					// Hunt numbers run up to 40; skipping past 40 wraps back to hunt 1 and stores
					// it.
					if(ProShopManager.ProgressionHuntNumberR3 < 40)
						ProShopManager.ProgressionHuntNumberR3++;
					else {
						ProShopManager.ProgressionHuntNumberR3 = 1;
						BowHunterMemory.SetProgressionHuntNumberR3(1);
					}
					ProShopManager.store_progressionHuntNumberR3 = true;
					ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
				} else if (SnapToCenter.currentArea == 4){ //for R4
					ProShopManager.PrevProgressionHuntNumberR4 = ProShopManager.ProgressionHuntNumberR4;
					if(ProShopManager.ProgressionHuntNumberR4 < 40)
						ProShopManager.ProgressionHuntNumberR4++;
					else {
						ProShopManager.ProgressionHuntNumberR4 = 1;
						BowHunterMemory.SetProgressionHuntNumberR4(1);
					}
					
					ProShopManager.store_progressionHuntNumberR4 = true;
					ProShopManager.StoreProgressionHuntNumberR4(ProShopManager.ProgressionHuntNumberR4);
				}
				
				// Stores the R3 number again whatever the area, so R3 is written twice when in
				// area 3.
				ProShopManager.store_progressionHuntNumberR3 = true;
				ProShopManager.StoreProgressionHuntNumberR3(ProShopManager.ProgressionHuntNumberR3);
				
				//save last bow decayed
				BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
				
				//save last arrow equipped count
				UpdateArrowCount();
				
				//proceed to pro shop
				LoadingScene.levelName = "ProShop";
				
				//determine if you came from proshop for bow decay
				ProShopManager.fromLevelCompleteScreen = true;
				BowDecay.showBowDecay = true;
				Resources.UnloadUnusedAssets();
				Application.LoadLevel("LoadingScene");
			}
		}
	//end
	}
	
	/// <summary>
	/// Saves the arrows left in play into the counter for the equipped arrow type 1 to 18; any
	/// other value saves nothing.
	/// </summary>
	private void UpdateArrowCount () {
		switch (ProShopManager.arrowEquipped){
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
	}
}
