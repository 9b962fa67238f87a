/*
 * Start restores the pro shop's state when the scene loads, using PlayerPrefs and BowHunterMemory.
 * It sets hunt-played flags, item counts, currency, energy, equipped gear and which shop page
 * opens. On a first run it seeds defaults and writes several of them back, so later starts read
 * the saved values. It also adds energy for the time since the saved timestamp, decides whether
 * region 4 is open, and sets up the arrow-award state. The helper methods reset the hunt mode when
 * the tournament button is hidden, mark one button selected in a group, fill the item detail
 * panel, and hide every bow but one.
 */
using UnityEngine;
using System;

public partial class ProShopManager : MonoBehaviour
{
 
	/// <summary>
	/// Unity calls Start once, before the component's first Update. Each read below follows the
	/// same pattern: use the stored value, or a default when the key is absent or the getter
	/// returns 0.
	/// </summary>
	void  Start (){
		// Saves PlayerPrefs to disk, then runs a garbage collection and unloads assets that
		// nothing references anymore, before the shop loads its own state.
		PlayerPrefs.Save();
		GC.Collect();
		Resources.UnloadUnusedAssets();
		
		// With useGUILayout off, Unity skips the layout pass for this component's OnGUI, so OnGUI
		// here must not use GUILayout calls.
		useGUILayout = false;
		// Keeps the screen on while in the shop.
		Screen.sleepTimeout=SleepTimeout.NeverSleep;
		
		// The shop always opens outside tournament mode, with the energy particle hidden.
		isTournamentHunt = false;
		ShowEnergyParticle = false;

	
        // Only the presence of the key counts. A key saved with any value, including 0, marks that
        // cash hunt as played in region 3.
        if (PlayerPrefs.HasKey("BowHunter_CashHunt1PlayedR3"))
            CashHunt1PlayedR3 = true;
        else
            CashHunt1PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt2PlayedR3"))
            CashHunt2PlayedR3 = true;
        else
            CashHunt2PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt3PlayedR3"))
            CashHunt3PlayedR3 = true;
        else
            CashHunt3PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt4PlayedR3"))
            CashHunt4PlayedR3 = true;
        else
            CashHunt4PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt5PlayedR3"))
            CashHunt5PlayedR3 = true;
        else
            CashHunt5PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt6PlayedR3"))
            CashHunt6PlayedR3 = true;
        else
            CashHunt6PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt7PlayedR3"))
            CashHunt7PlayedR3 = true;
        else
            CashHunt7PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt8PlayedR3"))
            CashHunt8PlayedR3 = true;
        else
            CashHunt8PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt9PlayedR3"))
            CashHunt9PlayedR3 = true;
        else
            CashHunt9PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt10PlayedR3"))
            CashHunt10PlayedR3 = true;
        else
            CashHunt10PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt11PlayedR3"))
            CashHunt11PlayedR3 = true;
        else
            CashHunt11PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt12PlayedR3"))
            CashHunt12PlayedR3 = true;
        else
            CashHunt12PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt13PlayedR3"))
            CashHunt13PlayedR3 = true;
        else
            CashHunt13PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt14PlayedR3"))
            CashHunt14PlayedR3 = true;
        else
            CashHunt14PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt15PlayedR3"))
            CashHunt15PlayedR3 = true;
        else
            CashHunt15PlayedR3 = false;

        // The same presence check is repeated for the fifteen cash hunts in region 4.
        if (PlayerPrefs.HasKey("BowHunter_CashHunt1PlayedR4"))
            CashHunt1PlayedR4 = true;
        else
            CashHunt1PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt2PlayedR4"))
            CashHunt2PlayedR4 = true;
        else
            CashHunt2PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt3PlayedR4"))
            CashHunt3PlayedR4 = true;
        else
            CashHunt3PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt4PlayedR4"))
            CashHunt4PlayedR4 = true;
        else
            CashHunt4PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt5PlayedR4"))
            CashHunt5PlayedR4 = true;
        else
            CashHunt5PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt6PlayedR4"))
            CashHunt6PlayedR4 = true;
        else
            CashHunt6PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt7PlayedR4"))
            CashHunt7PlayedR4 = true;
        else
            CashHunt7PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt8PlayedR4"))
            CashHunt8PlayedR4 = true;
        else
            CashHunt8PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt9PlayedR4"))
            CashHunt9PlayedR4 = true;
        else
            CashHunt9PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt10PlayedR4"))
            CashHunt10PlayedR4 = true;
        else
            CashHunt10PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt11PlayedR4"))
            CashHunt11PlayedR4 = true;
        else
            CashHunt11PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt12PlayedR4"))
            CashHunt12PlayedR4 = true;
        else
            CashHunt12PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt13PlayedR4"))
            CashHunt13PlayedR4 = true;
        else
            CashHunt13PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt14PlayedR4"))
            CashHunt14PlayedR4 = true;
        else
            CashHunt14PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_CashHunt15PlayedR4"))
            CashHunt15PlayedR4 = true;
        else
            CashHunt15PlayedR4 = false;
        //Invitation Hunt

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt1PlayedR3"))
            InvitationalHunt1PlayedR3 = true;
        else
            InvitationalHunt1PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt2PlayedR3"))
            InvitationalHunt2PlayedR3 = true;
        else
            InvitationalHunt2PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt3PlayedR3"))
            InvitationalHunt3PlayedR3 = true;
        else
            InvitationalHunt3PlayedR3 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt4PlayedR3"))
            InvitationalHunt4PlayedR3 = true;
        else
            InvitationalHunt4PlayedR3 = false;


        // The region 4 invitational flags use the same key-presence rule as the region 3 ones
        // above.
        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt1PlayedR4"))
            InvitationalHunt1PlayedR4 = true;
        else
            InvitationalHunt1PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt2PlayedR4"))
            InvitationalHunt2PlayedR4 = true;
        else
            InvitationalHunt2PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt3PlayedR4"))
            InvitationalHunt3PlayedR4 = true;
        else
            InvitationalHunt3PlayedR4 = false;

        if (PlayerPrefs.HasKey("BowHunter_InvitationalHunt4PlayedR4"))
            InvitationalHunt4PlayedR4 = true;
        else
            InvitationalHunt4PlayedR4 = false;

		
		
		// Arrow 1 is the only arrow with a default stock: 10 when the key was never written. Once
		// the key exists, its stored value is used, even if that value is 0.
		if(PlayerPrefs.HasKey("BowHunter_Arrow1Number") == true)
			Arrow1Count = BowHunterMemory.GetArrow1Counter();
		else
			Arrow1Count = 10;
		
		// For arrows 2 to 18, a stored 0 and a missing value both give 0. The getter is called a
		// second time to take the value.
		if(BowHunterMemory.GetArrow2Counter() != 0 )
			Arrow2Count = BowHunterMemory.GetArrow2Counter() ;
		else
			Arrow2Count = 0;
		
		if(BowHunterMemory.GetArrow3Counter() != 0 )
			Arrow3Count = BowHunterMemory.GetArrow3Counter() ;
		else
			Arrow3Count = 0;
		
		if(BowHunterMemory.GetArrow4Counter() != 0 )
			Arrow4Count = BowHunterMemory.GetArrow4Counter() ;
		else
			Arrow4Count = 0;
		
		if(BowHunterMemory.GetArrow5Counter() != 0 )
			Arrow5Count = BowHunterMemory.GetArrow5Counter() ;
		else
			Arrow5Count = 0;
		
		if(BowHunterMemory.GetArrow6Counter() != 0 )
			Arrow6Count = BowHunterMemory.GetArrow6Counter() ;
		else
			Arrow6Count = 0;
		
		if(BowHunterMemory.GetArrow7Counter() != 0 )
			Arrow7Count = BowHunterMemory.GetArrow7Counter() ;
		else
			Arrow7Count = 0;
		
		if(BowHunterMemory.GetArrow8Counter() != 0 )
			Arrow8Count = BowHunterMemory.GetArrow8Counter() ;
		else
			Arrow8Count = 0;
		
		if(BowHunterMemory.GetArrow9Counter() != 0 )
			Arrow9Count = BowHunterMemory.GetArrow9Counter() ;
		else
			Arrow9Count = 0;
		
		if(BowHunterMemory.GetArrow10Counter() != 0 )
			Arrow10Count = BowHunterMemory.GetArrow10Counter() ;
		else
			Arrow10Count = 0;
		
		if(BowHunterMemory.GetArrow11Counter() != 0 )
			Arrow11Count = BowHunterMemory.GetArrow11Counter() ;
		else
			Arrow11Count = 0;
		
		if(BowHunterMemory.GetArrow12Counter() != 0 )
			Arrow12Count = BowHunterMemory.GetArrow12Counter() ;
		else
			Arrow12Count = 0;
		
		if(BowHunterMemory.GetArrow13Counter() != 0 )
			Arrow13Count = BowHunterMemory.GetArrow13Counter() ;
		else
			Arrow13Count = 0;
		
		if(BowHunterMemory.GetArrow14Counter() != 0 )
			Arrow14Count = BowHunterMemory.GetArrow14Counter() ;
		else
			Arrow14Count = 0;
		
		if(BowHunterMemory.GetArrow15Counter() != 0 )
			Arrow15Count = BowHunterMemory.GetArrow15Counter() ;
		else
			Arrow15Count = 0;
		
		if(BowHunterMemory.GetArrow16Counter() != 0 )
			Arrow16Count = BowHunterMemory.GetArrow16Counter() ;
		else
			Arrow16Count = 0;
		
		if(BowHunterMemory.GetArrow17Counter() != 0 )
			Arrow17Count = BowHunterMemory.GetArrow17Counter() ;
		else
			Arrow17Count = 0;
		
		if(BowHunterMemory.GetArrow18Counter() != 0 )
			Arrow18Count = BowHunterMemory.GetArrow18Counter() ;
		else
			Arrow18Count = 0;
		
		// Clears the recommended-gear choices and their not-selected warnings each time the shop
		// opens.
		recomendedBow =0;
		recomendedArrow =0;
		recomendedCamo=0;
		recomendedUtility=0;
		
		RecomendedGearNotSelectedOnce=false;
		RecomendedGearNotSelected=false;

		// A new player starts with a full energy level of 10. The refill below also caps energy at
		// 10.
		if(PlayerPrefs.HasKey("BowHunter_EnergyLevel") == true)
			PlayerEnergyLevel = PlayerPrefs.GetInt("BowHunter_EnergyLevel");
		else
			PlayerEnergyLevel = 10; 
		
		// When the key exists, arriving from the MainMenu scene forces hunt number 1. Any other
		// scene keeps the saved number. For example, with a saved value of 5, MainMenu gives 1 and
		// any other scene gives 5. With no key the value is 0, which later grants the free bait.
		if(PlayerPrefs.HasKey("BowHunter_ProgressionHuntNumberR3") == true)
        {
            if (GamePlayTutorial.FromScene != "MainMenu")
            {
                ProgressionHuntNumberR3 = BowHunterMemory.GetProgressionhuntNumberR3();
            }
            else
            {
                ProgressionHuntNumberR3 = 1;
            }
        }
		else
			ProgressionHuntNumberR3 = 0;

        // Region 4 progression starts at 1 rather than 0 when nothing has been saved yet.
        if (PlayerPrefs.HasKey("BowHunter_ProgressionHuntNumberR4") == true)
            ProgressionHuntNumberR4 = BowHunterMemory.GetProgressionhuntNumberR4();
        else
            ProgressionHuntNumberR4 = 1;

       
		// currentBow is read before the default bow is written at 345, so on a save with no bow it
		// can stay 0. The reads at 487 and 711 come after that write.
		currentBow = BowHunterMemory.GetBowEquipped() ;  
		
		// Optics 1 is the fallback whenever the stored optics value is 0.
		if(BowHunterMemory.GetOpticsEquipped() != 0)
			currentOptics = BowHunterMemory.GetOpticsEquipped() ;
		else
			currentOptics = 1;

		// The empty branch leaves a stored bow alone. Only a stored 0 is replaced by bow 1.
		if(BowHunterMemory.GetBowEquipped() != 0){
		}else BowHunterMemory.SetBowEquipped(1);



		// The first run grants 500 OBuck and saves it at once, so the key exists on the next start
		// and the saved balance is loaded instead.
		if(!PlayerPrefs.HasKey("BowHunter_OBuck"))
		{
			Storage.totalMoney = 500;
			BowHunterMemory.SetOBuck(Storage.totalMoney); 
		}else
			Storage.totalMoney = BowHunterMemory.GetOBuck();
		
		// The starting gold depends on the player ID: 200 when GetPlayerID returns non-zero, 100
		// when it returns 0. The amount is saved right away, like OBuck.
		if(!PlayerPrefs.HasKey("BowHunter_Gold"))
		{	if(BowHunterMemory.GetPlayerID()!=0)
				Storage.totalGold = 200;
			else
				Storage.totalGold = 100;
			
			BowHunterMemory.SetGold(Storage.totalGold); 
		}else
			Storage.totalGold = BowHunterMemory.GetGold();
	
		
		// Unlocks the first unlockedCloth clothing buttons by index. ClothButtons must hold at
		// least that many entries, or the loop throws IndexOutOfRangeException.
		for(int i=0;i<unlockedCloth;i++)
		{
			ClothButtons[i].GetComponent<WeaponSelectionButtonStatus>().locked = false;	
		}
		                         

		// fromLevelCompleteScreen is consumed here. It opens level selection once and is then
		// cleared, so the next start shows the main shop, with the bank or arrow page the in-hunt
		// shop asks for.
		if(fromLevelCompleteScreen == false ){
			// In this branch isArrowSelection and isInAppPurchase are left as they were, while
			// every other page flag is cleared.
			isMainProShop = true;
			isBowClicked = false;
			isClothingClicked = false;
			isAccessoriesClicked = false;
			isOpticsClicked = false;
			isBowUpgrade = false;
			isQuiverSelection = false;
			isRearSightSelection =false;
			isStabilizerSelection =false;
			isAreaSelection = false;
			isAdPopup = false;
			isLevelSelection = false;
			isProShopPopup = false;
		}else{
			// The flag is cleared before the page flags are set, so level selection opens only on
			// this one start.
			fromLevelCompleteScreen = false;
			isMainProShop = false;
			isBowClicked = false;
			isClothingClicked = false;
			isAccessoriesClicked = false;
			isOpticsClicked = false;
			isBowUpgrade = false;
			isArrowSelection =false;
			isQuiverSelection = false;
			isRearSightSelection =false;
			isStabilizerSelection =false;
			isAreaSelection = false;
			isAdPopup = false;
			isInAppPurchase = false;
			isLevelSelection = true;
			isProShopPopup = false; 
		}
		
		// startTime is the moment used both for the energy refill below and as the reference time
		// for this session.
		startTime = DateTime.Now;
		
		long tempInt;
		// The saved time is a string holding the Int64 form that DateTime.FromBinary expects at
		// 422. A non-numeric string makes Convert.ToInt64 throw FormatException.
		if(PlayerPrefs.HasKey("BowHunter_PrevTime") == true)
			tempInt =  System.Convert.ToInt64(PlayerPrefs.GetString("BowHunter_PrevTime"));
		else
			tempInt =  0;
		
		// PlayerPrefs.GetString returns an empty string for a missing key, so a missing or empty
		// total interval both become 0.
		if(!PlayerPrefs.GetString("BowHunter_TotalInterval").Equals(string.Empty))
			total_interval_store = double.Parse(PlayerPrefs.GetString("BowHunter_TotalInterval"));  
		else total_interval_store = double.Parse("0");
		
		prevTime = DateTime.FromBinary(tempInt);	
		
		// Energy refills only when a time was saved. With no saved time, tempInt is 0, so the
		// refill is skipped.
		if(tempInt != 0){
			// Energy is added once for each full 30 minutes away, and the fraction is dropped. For
			// example, 95 minutes gives 95 / 30 = 3, so 8 energy becomes 11 and is capped to 10.
			// Any gap under 30 minutes adds nothing.
			interval_prevtime = (startTime - prevTime).TotalMinutes;
			
			if((int)interval_prevtime  >= 30){
				PlayerEnergyLevel += (int)interval_prevtime / 30;
				
				if(PlayerEnergyLevel >= 10)
					PlayerEnergyLevel = 10;
			}
		}

        // AreaUnlocked is written as 3 on every start, then raised to 4 when region 3 progress
        // reaches region4Unlocked or when the Region4Unlocked key already exists. The key keeps
        // region 4 open even after progress drops, for example when a MainMenu arrival resets
        // ProgressionHuntNumberR3 to 1.
        PlayerPrefs.SetInt("BowHunter_AreaUnlocked", 3);
        if (ProgressionHuntNumberR3 >= region4Unlocked)
        {
            if (!PlayerPrefs.HasKey("Region4Unlocked"))
            {
                PlayerPrefs.SetString("Region4Unlocked", "true");
            }
            PlayerPrefs.SetInt("BowHunter_AreaUnlocked", 4);
            AreaUnlocked = 4;
            region4LockIcon.SetActive(false);
        }
        else
        {
            if (PlayerPrefs.HasKey("Region4Unlocked"))
            {
                PlayerPrefs.SetInt("BowHunter_AreaUnlocked", 4);
                AreaUnlocked = 4;
                region4LockIcon.SetActive(false);
            }
        }

		gender=BowHunterMemory.GetPlayerGender();
		
		// After the writes above, this reads 3 or 4 back. The stored value also replaces the
		// AreaUnlocked value that the region 4 branch may have set.
		if(PlayerPrefs.GetInt("BowHunter_AreaUnlocked")==0)
			AreaUnlocked = 3;
		else
			AreaUnlocked = PlayerPrefs.GetInt("BowHunter_AreaUnlocked");
		
		// Every page except the main shop starts hidden, even when isLevelSelection was set to
		// true above.
		mainProShop.SetActive(true);
		bowClicked.SetActive(false);
		clothingClicked.SetActive(false);
		accessoriesClicked.SetActive(false);
		opticsClicked.SetActive(false);
		bowUpgrade.SetActive(false);
		arrowSelection.SetActive(false);
		quiverSelection.SetActive(false);
		rearsightSelection.SetActive(false);
		stabilizerSelection.SetActive(false);
		areaSelection.SetActive(false);
		inAppPurchase.SetActive(false);
		levelSelection.SetActive(false);
		proShopPopup.SetActive(false);
		adPopup.SetActive(false);
		RatePrompt.SetActive(false);
        TournamentPrompt.SetActive(false);
        TournamentRulesPrompt.SetActive(false);

		// The labels show the balances that were just loaded or seeded.
		totalMoney.text = Storage.totalMoney.ToString();
		totalGold.text = Storage.totalGold.ToString();
		
		// Bow, arrow, sight and optics fall back to item 1, while quiver and stabilizer fall back
		// to 0.
		if(BowHunterMemory.GetBowEquipped() != 0)
			bowEquipped = BowHunterMemory.GetBowEquipped() ;
		else
			bowEquipped = 1;
		
		if(BowHunterMemory.GetArrowEquipped() != 0)
			arrowEquipped =  BowHunterMemory.GetArrowEquipped() ;
		else
			arrowEquipped =1 ;
		
		if(BowHunterMemory.GetSightEquipped() != 0)
			sightEquiped = BowHunterMemory.GetSightEquipped() ;
		else
			sightEquiped = 1;

		// Like the bow at 345, a stored sight of 0 is written back as sight 1.
		if(BowHunterMemory.GetSightEquipped() != 0){
		}else BowHunterMemory.SetSightEquipped(1);
		
		if(BowHunterMemory.GetQuiverEquipped() != 0)
			quiverEquiped = BowHunterMemory.GetQuiverEquipped() ;
		else
			quiverEquiped = 0;
		
		if(BowHunterMemory.GetStabilizerEquipped() != 0)
			stabilizerEquiped = BowHunterMemory.GetStabilizerEquipped() ;
		else
			stabilizerEquiped = 0;

		
		if(BowHunterMemory.GetOpticsEquipped() != 0)
			OpticsEquiped = BowHunterMemory.GetOpticsEquipped() ;
		else
			OpticsEquiped = 1;
		
		// The bank and hunt club buttons start hidden in every case.
		Bank_Button.active = false;
		HuntClub_Button.active = false;
		
		// Puts the character model back at its stored shop position.
		character.transform.localPosition = charcterPos;
		
		
		// The first sight's count is set to 1 without reading storage. Sights 2 to 14 use the
		// stored count, or 0.
		Sight1Count =1;
		
		if(BowHunterMemory.GetSight2Number() != 0)
			Sight2Count = BowHunterMemory.GetSight2Number() ;
		else
			Sight2Count = 0;
		
		if(BowHunterMemory.GetSight3Number() != 0)
			Sight3Count = BowHunterMemory.GetSight3Number() ;
		else
			Sight3Count = 0;
		
		if(BowHunterMemory.GetSight4Number() != 0)
			Sight4Count = BowHunterMemory.GetSight4Number() ;
		else
			Sight4Count = 0;
		
		if(BowHunterMemory.GetSight5Number() != 0)
			Sight5Count = BowHunterMemory.GetSight5Number() ;
		else
			Sight5Count = 0;
		
		if(BowHunterMemory.GetSight6Number() != 0)
			Sight6Count = BowHunterMemory.GetSight6Number() ;
		else
			Sight6Count = 0;
		
		if(BowHunterMemory.GetSight7Number() != 0)
			Sight7Count = BowHunterMemory.GetSight7Number() ;
		else
			Sight7Count = 0;
		
		if(BowHunterMemory.GetSight8Number() != 0)
			Sight8Count = BowHunterMemory.GetSight8Number() ;
		else
			Sight8Count = 0;
		
		if(BowHunterMemory.GetSight9Number() != 0)
			Sight9Count = BowHunterMemory.GetSight9Number() ;
		else
			Sight9Count = 0;
		
		if(BowHunterMemory.GetSight10Number() != 0)
			Sight10Count = BowHunterMemory.GetSight10Number() ;
		else
			Sight10Count = 0;
		
		if(BowHunterMemory.GetSight11Number() != 0)
			Sight11Count = BowHunterMemory.GetSight11Number() ;
		else
			Sight11Count = 0;
		
		if(BowHunterMemory.GetSight12Number() != 0)
			Sight12Count = BowHunterMemory.GetSight12Number() ;
		else
			Sight12Count = 0;
		
		if(BowHunterMemory.GetSight13Number() != 0)
			Sight13Count = BowHunterMemory.GetSight13Number() ;
		else
			Sight13Count = 0;
		
		if(BowHunterMemory.GetSight14Number() != 0)
			Sight14Count = BowHunterMemory.GetSight14Number() ;
		else
			Sight14Count = 0;
		
		
		// Stabilizers, quivers and optics 2 to 4 follow the same rule: use the stored count, or 0.
		if(BowHunterMemory.GetStabilizer1Number() != 0)
			Stabilizer1Count = BowHunterMemory.GetStabilizer1Number() ;
		else
			Stabilizer1Count = 0;
		
		if(BowHunterMemory.GetStabilizer2Number() != 0)
			Stabilizer2Count = BowHunterMemory.GetStabilizer2Number() ;
		else
			Stabilizer2Count = 0;
		
		if(BowHunterMemory.GetStabilizer3Number() != 0)
			Stabilizer3Count = BowHunterMemory.GetStabilizer3Number() ;
		else
			Stabilizer3Count = 0;
		
		if(BowHunterMemory.GetStabilizer4Number() != 0)
			Stabilizer4Count = BowHunterMemory.GetStabilizer4Number() ;
		else
			Stabilizer4Count = 0;
		
		if(BowHunterMemory.GetStabilizer5Number() != 0)
			Stabilizer5Count = BowHunterMemory.GetStabilizer5Number() ;
		else
			Stabilizer5Count = 0;
		
		if(BowHunterMemory.GetStabilizer6Number() != 0)
			Stabilizer6Count = BowHunterMemory.GetStabilizer6Number() ;
		else
			Stabilizer6Count = 0;
		
		
		if(BowHunterMemory.GetQuiver1Number() != 0)
			Quiver1count = BowHunterMemory.GetQuiver1Number() ;
		else
			Quiver1count = 0;
		
		if(BowHunterMemory.GetQuiver2Number() != 0)
			Quiver2count = BowHunterMemory.GetQuiver2Number() ;
		else
			Quiver2count = 0;
		
		if(BowHunterMemory.GetQuiver3Number() != 0)
			Quiver3count = BowHunterMemory.GetQuiver3Number() ;
		else
			Quiver3count = 0;
		
		if(BowHunterMemory.GetQuiver4Number() != 0)
			Quiver4count = BowHunterMemory.GetQuiver4Number() ;
		else
			Quiver4count = 0;
		
		if(BowHunterMemory.GetQuiver5Number() != 0)
			Quiver5count = BowHunterMemory.GetQuiver5Number() ;
		else
			Quiver5count = 0;
		
		if(BowHunterMemory.GetQuiver6Number() != 0)
			Quiver6count = BowHunterMemory.GetQuiver6Number() ;
		else
			Quiver6count = 0;
		
		if(BowHunterMemory.GetQuiver7Number() != 0)
			Quiver7count = BowHunterMemory.GetQuiver7Number() ;
		else
			Quiver7count = 0;
		
		// Like Sight1Count, the first optics count is fixed at 1.
		Optics1Count =1;
		
		if(BowHunterMemory.GetOptics2Number() != 0)
			Optics2Count = BowHunterMemory.GetOptics2Number() ;
		else
			Optics2Count = 0;
		
		if(BowHunterMemory.GetOptics3Number() != 0)
			Optics3Count = BowHunterMemory.GetOptics3Number() ;
		else
			Optics3Count = 0;
		
		if(BowHunterMemory.GetOptics4Number() != 0)
			Optics4Count = BowHunterMemory.GetOptics4Number() ;
		else
			Optics4Count = 0;
		
		// The bait counts go into static fields on ThrowFood rather than into this component.
		if(BowHunterMemory.GetSaltLickEquipped() != 0)
			ThrowFood.saltlickNumber = BowHunterMemory.GetSaltLickEquipped() ;
		else
			ThrowFood.saltlickNumber = 0;
		
		if(BowHunterMemory.GetCornEquipped() != 0)
			ThrowFood.cornNumber = BowHunterMemory.GetCornEquipped() ;
		else
			ThrowFood.cornNumber = 0;
		
		if(BowHunterMemory.GetCamouflageEquipped() != 0)
			camouflageEquipped = BowHunterMemory.GetCamouflageEquipped() ;
		else
			camouflageEquipped = 1;

        // A player with no region 3 progress and no bait gets one salt lick and one corn, and both
        // are saved. ProgressionHuntNumberR3 is 0 here only when its key was never written.
        if (ProgressionHuntNumberR3==0 && ThrowFood.saltlickNumber == 0 && ThrowFood.cornNumber == 0)
        {
            ThrowFood.saltlickNumber = 1;
            ThrowFood.cornNumber = 1;
            BowHunterMemory.SetSaltLickEquipped(1);
            BowHunterMemory.SetCornEquipped(1);
        }

		// Battery counts default to 1 when their keys are missing. The rangefinder count depends
		// on whether the BowHunter_OpticsEquipped key exists.
		if(PlayerPrefs.HasKey("BowHunter_thermalBatteryEquipped") == true)
			thermalBatteryCount =    BowHunterMemory.GetThermalEquipped();
		else
			thermalBatteryCount = 1;
		
		if(PlayerPrefs.HasKey("BowHunter_OpticsEquipped") == true)
			rangeFinderBatteryCount = BowHunterMemory.GetRangefinderEquipped();
		else
			rangeFinderBatteryCount = 1; 
		
		// Uses the stored bow when it is non-zero, or bow 1 otherwise.
		SelectedBow = 	(BowHunterMemory.GetBowEquipped() != 0 ? BowHunterMemory.GetBowEquipped() : 1);
		
		PlayerDetailsPost.postPlayerDetails = true;
		// Clears the session flags for a started hunt and for the upgrade and bow-decay prompts,
		// before the arrow check below sets arrowAwardCheck again.
		huntStarted = false;
		
		show_upgrade_prompt = false;
		show_bowDecay_prompt = false;
		arrowAwardCheck = false;
		
		// An award starts only when every arrow count is 0. If the stored flag is empty, null or
		// "no", it becomes "yes" and the current time is saved. If it is already "yes", the
		// earlier timestamp is kept, so reopening the shop does not restart the wait. Owning any
		// arrow resets the flag to "no".
		if((Arrow1Count == 0 &&   Arrow2Count == 0 && Arrow3Count == 0 && Arrow4Count == 0 && Arrow5Count == 0 && Arrow6Count == 0 && Arrow7Count == 0 && Arrow8Count == 0 && Arrow9Count == 0 && Arrow10Count == 0 && Arrow11Count == 0 && Arrow12Count == 0 && Arrow13Count ==0 && Arrow14Count == 0 && Arrow15Count == 0 && Arrow15Count == 0 && Arrow16Count == 0 && Arrow17Count == 0 && Arrow18Count == 0)){
			arrowAwardCheck = true;
			if(BowHunterMemory.GetArrowAwardNow() == string.Empty ||	BowHunterMemory.GetArrowAwardNow() == null ){
				BowHunterMemory.SetArrowAwardNow("yes");
				BowHunterMemory.SetLastArrowAward(System.DateTime.Now.ToString());
			}else if(BowHunterMemory.GetArrowAwardNow() == "no"){
				BowHunterMemory.SetArrowAwardNow("yes");
				BowHunterMemory.SetLastArrowAward(System.DateTime.Now.ToString());
			}
			
		}else{
			arrowAwardCheck = false;
			BowHunterMemory.SetArrowAwardNow("no");
		}		
		
		// Clears the arrow purchase flags and every tournament prompt flag, so no purchase or
		// prompt result carries over from before Start.
		ArrowPurchased_cash = false;
		ArrowPurchased_gold = false;
		Arrow5Purchased_cash = false;
		Arrow5Purchased_gold = false;
        isTournamentPrompt = false;
        isTournamentRulesPrompt = false;

        isTournamentPromptClose = false;
        isTournamentAgree = false;
        isTournamentRulesPromptClose = false;

        // The tournament button starts hidden, so resetHuntButton switches back to progression
        // mode until something shows the button again.
        TournamentHuntButton.SetActive(false);

	}
		
	/// <summary>
	/// Does nothing while the tournament button is visible. While it is hidden, it sets the static
	/// MissionManager mode flags so that only the progression hunt is on.
	/// </summary>
	void resetHuntButton(){
        if (!TournamentHuntButton.activeSelf)
        {
            isTournamentHunt = false;
            MissionManager.ProgreassionHunt = true;
            MissionManager.CashHunt = false;
            MissionManager.InvitationHunt = false;
            MissionManager.TournamentHunt = false;
        }
	}
	
	/// <summary>
	/// selectedObj is 1-based. The loop visits the first max buttons, marks the one at index
	/// selectedObj - 1 and clears the rest. For example, max 4 and selectedObj 2 select index 1 and
	/// clear 0, 2 and 3. A selectedObj of 0 or above max clears them all. script_type chooses the
	/// component: 1 bow, 2 clothing, 3 weapon selection. Any other value changes nothing. max must
	/// not exceed the array length.
	/// </summary>
	public void ButtonActive(int max,int selectedObj,GameObject[] ButtonArray,int script_type){
		
		for(int i=0;i<max;i++){
			
			if((selectedObj-1)!=i){
				switch(script_type){
					case 1:	ButtonArray[i].GetComponent<BowButtonStatus>().isSelected = false;
							break;
					case 2: ButtonArray[i].GetComponent<ClothingButtonStatus>().isSelected = false;
							break;
					case 3: ButtonArray[i].GetComponent<WeaponSelectionButtonStatus>().selected = false;
							break;
				}
			}else{
				switch(script_type){
					case 1:	ButtonArray[i].GetComponent<BowButtonStatus>().isSelected = true;
							break;
					case 2: ButtonArray[i].GetComponent<ClothingButtonStatus>().isSelected = true;
							break;
					case 3: ButtonArray[i].GetComponent<WeaponSelectionButtonStatus>().selected = true;
							break;
				}
				
			}	
			
		}	
	}
	
	/// <summary>
	/// Each GameObject must carry the component that is written to. Desc1 needs a tk2dTextMesh,
	/// Weapon needs a tk2dSprite, and the rest need a Unity TextMesh. Otherwise GetComponent
	/// returns null and the assignment throws. currentWeapon is used directly as the sprite ID.
	/// </summary>
	public void ViewSelectedWeaponDetails(GameObject Title, string title,
			GameObject Weapon, int currentWeapon,
			GameObject desc1, string d,
			
			GameObject Cash, string cash,
			GameObject Gold, string gold,
			GameObject Req_L, string reql){
		
		Title.GetComponent<TextMesh>().text = title;
		
		Weapon.GetComponent<tk2dSprite>().spriteId = currentWeapon;
		
		desc1.GetComponent<tk2dTextMesh>().text = d;
		Cash.GetComponent<TextMesh>().text = cash;
		Gold.GetComponent<TextMesh>().text = gold;
		
		Req_L.GetComponent<TextMesh>().text = reql;
		
	}

    /// <summary>
    /// activeBow is a 0-based index, unlike ButtonActive. The method only hides the other bows and
    /// never activates activeBow, so the caller must make sure that one is active. An index outside
    /// the array hides every bow.
    /// </summary>
    public void SetOtherBowsInactive(int activeBow, GameObject[] allBows)
    {
        for (int i = 0; i < allBows.Length; i++)
        {
            if (activeBow != i)
            {
                allBows[i].SetActive(false);
            }
        }
    }
	

}
