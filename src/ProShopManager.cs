/*
 * Holds the state and scene references for a shop and hunt-selection screen. Public GameObject
 * fields are set in the Unity inspector for panels, prompts, buttons and text, and belong to each
 * instance. Static fields hold which panel or prompt is flagged, owned-item counts, current and
 * equipped choices, hunt unlock and played flags, and energy and timing values; being static, they
 * are shared by every instance. The static helpers change Storage totals or progression and save
 * them through BowHunterMemory or PlayerPrefs. Each helper except SetEndTime runs only while its
 * own static flag is true and clears that flag first, so a caller must set the flag before every
 * call.
 */
using UnityEngine;
using System;

public partial class ProShopManager : MonoBehaviour {

	public GameObject SoundCamera;

	public GameObject TutorialOverlay_Proshop;

	public GameObject TutorialOverlay_BowSelection;

	public GameObject TutorialOverlay_BowUpgrade;

	public GameObject TutorialOverlay_ArrowSelection;

	public GameObject TutorialOverlay_AreaSelection;

	public GameObject TutorialOverlay_LevelSelection;
	

	public GameObject bowClicked;
	
	public GameObject clothingClicked;
	
	public GameObject accessoriesClicked;
	
	public GameObject opticsClicked;
	
	/// <summary>
	/// Kept as an int starting at 0 rather than a bool, so any code reading it compares numbers.
	/// </summary>
	public int region4Unlocked=0;
	
	
	public GameObject mainProShop;
	
	public GameObject bowUpgrade;

	public GameObject arrowSelection;

	public GameObject quiverSelection;

	public GameObject rearsightSelection;

	public GameObject stabilizerSelection;

	public GameObject areaSelection;

	public GameObject inAppPurchase;

	public GameObject levelSelection;

	public GameObject proShopPopup;


	public GameObject FullEnergyPrompt;

	public GameObject EquipPrompt;

	public GameObject RatePrompt;

	/// <summary>
	/// The upgrade prompt and its parts: a name field, one item slot for each of five kinds (bow,
	/// arrow, utility, camo, accessories), gold and cash prices, and a cash buy button.
	/// </summary>
	public GameObject UpgradePrompt;
	public GameObject UpgradeItemName;
	public GameObject UpgradeItemBow;
	public GameObject UpgradeItemArrow;
	public GameObject UpgradeItemUtility;
	public GameObject UpgradeItemCamo;
	public GameObject UpgradeItemAccessories;
	public GameObject UpgradeGoldPrice;
	public GameObject UpgradeCashPrice;
	public GameObject UpgradeCashButton;

	/// <summary>
	/// The bow decay prompt and its parts; the two repair buttons each have their own price object,
	/// and the names are spelled as they stand.
	/// </summary>
	public GameObject BowDecayPrompt;
	public GameObject BowDecayBowName;
	public GameObject BowDecayImage;
	public GameObject BowDecayReapir20;
	public GameObject BowDecayReapirFull;
	public GameObject BowDecayReapir20Price;
	public GameObject BowDecayReapirFullPrice;
	public GameObject BowDecayText;
	public GameObject BowDecayDescription;


	/// <summary>
	/// These have no initializer, so they start at 0, while most current and equipped selections
	/// below start at 1.
	/// </summary>
	public static int recomendedBow;

	public static int recomendedArrow;

	public static int recomendedCamo;

	public static int recomendedUtility;

	public bool ProshopPageEnabled=false;
	
	/// <summary>
	/// Screen flags: isMainProShop alone starts true and the rest start false, so at startup the
	/// main shop is the only screen flagged.
	/// </summary>
	public static bool isMainProShop=true;

	public static bool isBowClicked=false;

	public static bool isClothingClicked=false;

	public static bool isAccessoriesClicked=false;

	public static bool isOpticsClicked=false;

	public static bool isBowUpgrade=false;
	
	public static bool isArrowSelection=false;

	public static bool isQuiverSelection=false;

	public static bool isRearSightSelection=false;

	public static bool isStabilizerSelection=false;

	public static bool isAreaSelection=false;

	public static bool isAdPopup=false;

	public static bool isInAppPurchase=false;

	public static bool isLevelSelection=false;

	public static bool isProShopPopup=false;


	public static bool fromLevelCompleteScreen=false;

	/// <summary>
	/// Prompt flags, all false at start; nothing here turns them on.
	/// </summary>
	public static bool show_full_energy=false;

	public static bool show_equip_prompt=false;

	public static bool show_upgrade_prompt=false;

	public static bool show_bowDecay_prompt=false;

	public static bool isRatePrompt=false;

	public static bool isBuyArrowPrompt=false;


	               /// ELEMENTS IN MAIN PROSHOP ////

	public GameObject character;

	/// <summary>
	/// Without an inspector value this Vector3 defaults to (0,0,0).
	/// </summary>
	public Vector3 charcterPos;

	public GameObject Male_Char;

	public GameObject Female_Char;


	/// <summary>
	/// Separate bow object arrays for the male and female characters; their lengths come from the
	/// inspector and are not checked against each other here.
	/// </summary>
	public GameObject[] allBows_male;

	public GameObject[] allBows_female;
	


	/// <summary>
	/// Cloth selection starts at 1, while unlockedCloth starts at 5, the same as the number of
	/// cloth thumbnail fields below.
	/// </summary>
	public static int currentCloth=1;

	public GameObject[] AllCloths;
	
	public GameObject CurrentCloth;

	
	public static int unlockedCloth=5;

	public GameObject ClothEquipButton;

	public GameObject ClothText;

	public GameObject cloth_thmbnail1;

	public GameObject cloth_thmbnail2;

	public GameObject cloth_thmbnail3;

	public GameObject cloth_thmbnail4;

	public GameObject cloth_thmbnail5;

	public GameObject[] ClothButtons;

	public GameObject clothBuyCash;
	
	public GameObject clothBuyGold;

	public GameObject clothCashText;
	
	public GameObject clothGoldText;

	/// <summary>
	/// Five camo counts, all starting at 0, and camouflageEquipped starts at 1.
	/// </summary>
	public static int Camo1Count=0;

	public static int Camo2Count=0;

	public static int Camo3Count=0;

	public static int Camo4Count=0;

	public static int Camo5Count=0;

	public static int camouflageEquipped=1;


	//Camo sprite Equipped
	public int[] CamoSpriteId;

	
	/// <summary>
	/// No initializer, so it starts false; the same holds for the other FromRecomended flags.
	/// </summary>
	public static bool FromRecomendedCamo;



	public GameObject[] AccessoriesButtons;

	public static int currentAccessory=1;

	public GameObject CurrentAccessory;

	public GameObject AccesoryCounterText;

	public GameObject AccesoryCounterBase;

	public GameObject AccessoryText;

	public GameObject AccessoryCashButton;
	
	public GameObject AccessoryGoldButton;

	public GameObject AccessoryDescText;
	
	public GameObject AccessoryCashText;
	
	public GameObject AccessoryGoldText;

	/// <summary>
	/// Both battery counts start at 0.
	/// </summary>
	public static int thermalBatteryCount=0;

	public static int rangeFinderBatteryCount=0;

	public static bool FromRecomendedThermal;



	public GameObject[] OpticsButtons;
	
	public static int currentOptics=1;

	public GameObject CurrentOptics;

	public GameObject OpticsText;

	public GameObject OpticsEquipButton;

	public GameObject OpticsCashButton;
	
	public GameObject OpticsGoldButton;

	public GameObject OpticsDescText;
	
	public GameObject OpticsCashText;
	
	public GameObject OpticsGoldText;

	/// <summary>
	/// Four optics counts, all starting at 0, while OpticsEquiped starts at 1.
	/// </summary>
	public static int Optics1Count=0;

	public static int Optics2Count=0;

	public static int Optics3Count=0;

	public static int Optics4Count=0;

	public static int OpticsEquiped=1;


	//Utility sprite Equipped
	public int[] UtilitySpriteId;


	public static bool FromRecomendedUtility;
	



	        ////// ELEMENTS IN BOW SELECTION //////
	
	public static int bowEquipped;
	
	/// <summary>
	/// No initializer, so currentBow starts at 0, as does bowEquipped above it; currentBowNumber
	/// and SelectedBow below start at 1.
	/// </summary>
	public static int currentBow;
	
	public GameObject[] BowSelectionBows;
	
	/// <summary>
	/// Inspector-set int array, separate from BowSelectionBows; nothing here keeps their lengths in
	/// step.
	/// </summary>
	public int[] BowSpriteId;

	public GameObject selectedBowImage;
	
	public GameObject BowTitle;

	public GameObject BowIBOSpeed;

	public GameObject BowDrawWeight;

	public GameObject BowHitPower;

	public GameObject BowRange;

	public GameObject CurrentArrow;

	public GameObject BowDesc;

	public GameObject BowCashButton;
	
	public GameObject BowGoldButton;

	public GameObject BowEquipButton;
	
	public GameObject BowUpgradeButton;

	public GameObject BowPriceCash;
	
	public GameObject BowPriceGold;

	public static int currentBowNumber =1;

	public static int SelectedBow=1;


	/// <summary>
	/// There are 35 bow counters: bow1Counter starts at 1 and the other 34 start at 0, so only the
	/// first bow is counted at startup.
	/// </summary>
	public static int bow1Counter=1;

	public static int bow2Counter=0;

	public static int bow3Counter=0;

	public static int bow4Counter=0;

	public static int bow5Counter=0;

	public static int bow6Counter=0;

	public static int bow7Counter=0;

	public static int bow8Counter=0;

	public static int bow9Counter=0;

	public static int bow10Counter=0;

	public static int bow11Counter=0;

	public static int bow12Counter=0;

	public static int bow13Counter=0;

	public static int bow14Counter=0;

	public static int bow15Counter=0;

	public static int bow16Counter=0;

	public static int bow17Counter=0;

	public static int bow18Counter=0;

	public static int bow19Counter=0;

	public static int bow20Counter=0;

	public static int bow21Counter=0;

	public static int bow22Counter=0;

	public static int bow23Counter=0;

	public static int bow24Counter=0;

	public static int bow25Counter=0;

	public static int bow26Counter=0;

	public static int bow27Counter=0;

	public static int bow28Counter=0;

	public static int bow29Counter=0;

	public static int bow30Counter=0;

	public static int bow31Counter=0;

	public static int bow32Counter=0;

	public static int bow33Counter=0;

	public static int bow34Counter=0;

	public static int bow35Counter=0;






	public static bool FromRecomendedBow;



	/// <summary>
	/// currentArrow starts at 1, while arrowEquipped and arrowEquippedCount have no initializer and
	/// start at 0.
	/// </summary>
	public static int currentArrow=1;

	public static int arrowEquipped;

	public static int arrowEquippedCount;
	
	public GameObject[] ArrowSelectionArrows;

	public GameObject ArrowSelectionTitle;

	public GameObject SelectedArrow;

	public GameObject ArrowDescRow1;

	public GameObject ArrowPrice_cash;
	
	public GameObject ArrowPrice_gold;

	public GameObject ArrowEquiprButton;

	public GameObject ArrowCashButton;
	
	public GameObject Arrow5cashButton;

	public GameObject Arrow5Price_cash;
	
	public GameObject Arrow5Price_gold;

	public GameObject ArrowCounterText;

	public GameObject ArrowCounterTextProShop;

	public GameObject ArrowEquipButton;

	public GameObject ArrowBuyPrompt;

	/// <summary>
	/// Purchase flags for single and five-arrow buys in cash or gold, all false at start.
	/// </summary>
	public static bool ArrowPurchased_cash=false;

	public static bool ArrowPurchased_gold=false;

	public static bool Arrow5Purchased_cash=false;

	public static bool Arrow5Purchased_gold=false;

	/// <summary>
	/// There are 18 arrow counts: Arrow1Count starts at 5 and the other 17 start at 0.
	/// </summary>
	public static int Arrow1Count=5;

	public static int Arrow2Count=0;

	public static int Arrow3Count=0;

	public static int Arrow4Count=0;

	public static int Arrow5Count=0;

	public static int Arrow6Count=0;

	public static int Arrow7Count=0;

	public static int Arrow8Count=0;

	public static int Arrow9Count=0;

	public static int Arrow10Count=0;

	public static int Arrow11Count=0;

	public static int Arrow12Count=0;

	public static int Arrow13Count=0;

	public static int Arrow14Count=0;

	public static int Arrow15Count=0;

	public static int Arrow16Count=0;

	public static int Arrow17Count=0;

	public static int Arrow18Count=0;



	 //Arrow sprite Equipped
	public int[] ArrowSpriteId;



	public static bool FromRecomendedArrow;



	/// <summary>
	/// currentQuiver and quiverEquiped start at 1, but all seven Quiver counts below start at 0,
	/// unlike the first bow, arrow and sight counts.
	/// </summary>
	public static int currentQuiver=1;

	public static int quiverEquiped=1;

	public GameObject[] QuiverSelectionQuivers;
	
	public GameObject QuiverSelectionTitle;
	
	public GameObject SelectedQuiver;


	public GameObject QuiverDescRow1;
	
	public GameObject QuiverPrice_cash;
	
	public GameObject QuiverPrice_gold;

	public GameObject QuiverEquipButton;

	public GameObject QuiverCashButton;
	
	public GameObject QuiverGoldButton;

	public static int Quiver1count=0;

	public static int Quiver2count=0;

	public static int Quiver3count=0;

	public static int Quiver4count=0;

	public static int Quiver5count=0;

	public static int Quiver6count=0;

	public static int Quiver7count=0;



	public static int currentRearsight=1;
	
	public GameObject[] RearSightSelectionRearsights;

	public GameObject RearsightSelectionTitle;
	
	public GameObject SelectedRearsight;
	
	public GameObject RearsightPrice_cash;
	
	public GameObject RearsightPrice_gold;

	public GameObject RearsightReqLevel;

	public GameObject RearsightDesc1;

	public GameObject SightEquipButton;

	public GameObject SightCashButton;

	public GameObject SightGoldButton;


	public static int sightEquiped=1;

	/// <summary>
	/// There are 14 sight counts: Sight1Count starts at 1 and the rest at 0, matching sightEquiped
	/// starting at 1.
	/// </summary>
	public static int Sight1Count=1;

	public static int Sight2Count=0;

	public static int Sight3Count=0;

	public static int Sight4Count=0;

	public static int Sight5Count=0;

	public static int Sight6Count=0;

	public static int Sight7Count=0;

	public static int Sight8Count=0;

	public static int Sight9Count=0;

	public static int Sight10Count=0;

	public static int Sight11Count=0;

	public static int Sight12Count=0;

	public static int Sight13Count=0;

	public static int Sight14Count=0;



	public static int currentStabilizer=1;
	
	public GameObject[] StabilizerSelectionStabilizers;
	
	public GameObject StabilizerSelectionTitle;
	
	public GameObject SelectedStabilizer;


	public GameObject StabilizerPrice_cash;
	
	public GameObject StabilizerPrice_gold;

	public GameObject StabilizerDesc1;

	public GameObject StabilizerEquipButton;

	public GameObject StabilizerCashButton;
	
	public GameObject StabilizerGoldButton;

	/// <summary>
	/// stabilizerEquiped starts at 1, but all six Stabilizer counts start at 0.
	/// </summary>
	public static int stabilizerEquiped=1;

	public static int Stabilizer1Count=0;

	public static int Stabilizer2Count=0;

	public static int Stabilizer3Count=0;

	public static int Stabilizer4Count=0;

	public static int Stabilizer5Count=0;

	public static int Stabilizer6Count=0;




	/// ELEMENTS IN AREA SELECTION ////

	public GameObject HunterButton;

	public GameObject Bank_Button;

	public GameObject HuntClub_Button;

	public GameObject HuntButton;

	public GameObject adPopup;

	public GameObject NotRecomendedGearPrompt;

	public GameObject ContinueHuntPrompt;

	/// <summary>
	/// Starts at 10 and is written to PlayerPrefs under "BowHunter_EnergyLevel" by SetEndTime.
	/// </summary>
	public static int PlayerEnergyLevel=10;


	/// <summary>
	/// Both gear flags start false; the Once variant is a separate field and is not set from the
	/// first here.
	/// </summary>
	public static bool RecomendedGearNotSelected=false;
	
	public static bool RecomendedGearNotSelectedOnce=false;

	public static bool AskContinueHunt=false;
	
	/// <summary>
	/// 2D Toolkit text meshes for the money and gold totals, set in the inspector.
	/// </summary>
	public tk2dTextMesh totalMoney;

	public tk2dTextMesh totalGold;

	public GameObject GoldPrompt;
	
	public GameObject MoneyPrompt;

	public static bool showGoldPrompt=false;
	
	public static bool showMoneyPrompt=false;



	public int AreaUnlocked;
	
	public GameObject SouthEast;

	public GameObject Pacific;

	public GameObject Texas;

	public GameObject MiddleWest;

	/// <summary>
	/// Unset DateTime fields start at DateTime.MinValue until something assigns them.
	/// </summary>
	public DateTime currentTime;

	public DateTime startTime;

	/// <summary>
	/// Static, so it keeps its value across instances; SetEndTime sets it to the local time.
	/// </summary>
	public static DateTime prevTime;

	public double interval;

	public double interval_prevtime;

	/// <summary>
	/// SetEndTime adds total_interval into total_interval_store and saves the store, and it does
	/// not reset total_interval.
	/// </summary>
	public static double total_interval=0;

	public static double total_interval_store=0;

	public GameObject timertext;




	public GameObject EnergyPrompt;

	public static bool showEnergyPrompt=false;

	public GameObject EnergyParticle;

	public static bool ShowEnergyParticle=false;



	/// <summary>
	/// Progression hunt numbers and their Prev copies start at 1; the store flag gates
	/// StoreProgressionHuntNumberR3.
	/// </summary>
	public static int ProgressionHuntNumberR3=1;

	public static int PrevProgressionHuntNumberR3=1;

	public static bool store_progressionHuntNumberR3=false;
	
	
	/// <summary>
	/// Same setup as the R3 fields above, used by StoreProgressionHuntNumberR4.
	/// </summary>
	public static int ProgressionHuntNumberR4=1;
	
	public static int PrevProgressionHuntNumberR4=1;
	
	public static bool store_progressionHuntNumberR4=false;
	


	public GameObject ProgressBar;

	public GameObject ProgressBarBase;

	public int gender;
	
	public static bool huntStarted;

	/// <summary>
	/// Private, so only code of this class can read it; until set it holds DateTime.MinValue, and
	/// arrowAwardCheck starts false.
	/// </summary>
	private DateTime lastArrowAward;
	private bool arrowAwardCheck;

	/// <summary>
	/// Adds cash to Storage.totalMoney and saves it through BowHunterMemory.SetOBuck, but only
	/// while increaseProgressionCash is true. The flag is cleared before the add, so it fires once
	/// per arming: with 100 money and cash 50 the total becomes 150, and a second call without
	/// re-arming leaves it at 150. A negative cash lowers the total.
	/// </summary>
	public static void IncreaseProgressionCash(int cash){
		if(increaseProgressionCash){
			increaseProgressionCash = false; 
			Storage.totalMoney = Storage.totalMoney + cash;
			BowHunterMemory.SetOBuck (Storage.totalMoney);
		}
	}

	/// <summary>
	/// Works like IncreaseProgressionCash but is gated by increaseCash, so each of the two flags
	/// arms only its own method.
	/// </summary>
	public static void IncreaseCash(int cash)
	{
		if (increaseCash) {
			increaseCash = false; 
			Storage.totalMoney = Storage.totalMoney+cash;
			BowHunterMemory.SetOBuck (Storage.totalMoney );
		}
	}


	/// <summary>
	/// Declared after its method, which C# allows; it starts false, so IncreaseProgressionCash does
	/// nothing until this is set true.
	/// </summary>
	public static bool increaseProgressionCash=false;

	/// <summary>
	/// Private whole-number value of 180, kept as an int.
	/// </summary>
	private int mintuesBetweenAward=180;



	public GameObject goldPromptForUpgrade;
	public GameObject UpgradeGoldTextMesh;
	public static bool isShowGoldPrompt;
	/// <summary>
	/// Both are static bools with no initializer, so they start false.
	/// </summary>
	public static bool tryBuyingAllWithGold;


	public GameObject InvitationalHuntButton;
	/// <summary>
	/// Four invitational hunts for each suffix, each with an Opened and a Played flag, all starting
	/// false.
	/// </summary>
	public static bool InvitationalHunt1OpenedR3;
	public static bool InvitationalHunt2OpenedR3;
	public static bool InvitationalHunt3OpenedR3;
	public static bool InvitationalHunt4OpenedR3;
	public static bool InvitationalHunt1PlayedR3;
	public static bool InvitationalHunt2PlayedR3;
	public static bool InvitationalHunt3PlayedR3;
	public static bool InvitationalHunt4PlayedR3;

	public static bool InvitationalHunt1OpenedR4;
	public static bool InvitationalHunt2OpenedR4;
	public static bool InvitationalHunt3OpenedR4;
	public static bool InvitationalHunt4OpenedR4;
	public static bool InvitationalHunt1PlayedR4;
	public static bool InvitationalHunt2PlayedR4;
	public static bool InvitationalHunt3PlayedR4;
	public static bool InvitationalHunt4PlayedR4;

	/// <summary>
	/// No initializer, so both hunt numbers start at 0, unlike the progression hunt numbers, which
	/// start at 1.
	/// </summary>
	public static int Invitational_Hunt_NumberR3;
	public static int Invitational_Hunt_NumberR4;


	public GameObject CashHuntButton;
	
	/// <summary>
	/// Fifteen cash hunts for the R4 suffix, each with an Opened and a Played flag; the R3 set
	/// below has the same shape.
	/// </summary>
	public static bool CashHunt1OpenedR4;
	public static bool CashHunt2OpenedR4;
	public static bool CashHunt3OpenedR4;
	public static bool CashHunt4OpenedR4;
	public static bool CashHunt5OpenedR4;
	public static bool CashHunt6OpenedR4;
	public static bool CashHunt7OpenedR4;
	public static bool CashHunt8OpenedR4;
	public static bool CashHunt9OpenedR4;
	public static bool CashHunt10OpenedR4;
	public static bool CashHunt11OpenedR4;
	public static bool CashHunt12OpenedR4;
	public static bool CashHunt13OpenedR4;
	public static bool CashHunt14OpenedR4;
	public static bool CashHunt15OpenedR4;
	
	public static bool CashHunt1PlayedR4;
	public static bool CashHunt2PlayedR4;
	public static bool CashHunt3PlayedR4;
	public static bool CashHunt4PlayedR4;
	public static bool CashHunt5PlayedR4;
	public static bool CashHunt6PlayedR4;
	public static bool CashHunt7PlayedR4;
	public static bool CashHunt8PlayedR4;
	public static bool CashHunt9PlayedR4;
	public static bool CashHunt10PlayedR4;
	public static bool CashHunt11PlayedR4;
	public static bool CashHunt12PlayedR4;
	public static bool CashHunt13PlayedR4;
	public static bool CashHunt14PlayedR4;
	public static bool CashHunt15PlayedR4;



	public static bool CashHunt1OpenedR3;
	public static bool CashHunt2OpenedR3;
	public static bool CashHunt3OpenedR3;
	public static bool CashHunt4OpenedR3;
	public static bool CashHunt5OpenedR3;
	public static bool CashHunt6OpenedR3;
	public static bool CashHunt7OpenedR3;
	public static bool CashHunt8OpenedR3;
	public static bool CashHunt9OpenedR3;
	public static bool CashHunt10OpenedR3;
	public static bool CashHunt11OpenedR3;
	public static bool CashHunt12OpenedR3;
	public static bool CashHunt13OpenedR3;
	public static bool CashHunt14OpenedR3;
	public static bool CashHunt15OpenedR3;
	
	public static bool CashHunt1PlayedR3;
	public static bool CashHunt2PlayedR3;
	public static bool CashHunt3PlayedR3;
	public static bool CashHunt4PlayedR3;
	public static bool CashHunt5PlayedR3;
	public static bool CashHunt6PlayedR3;
	public static bool CashHunt7PlayedR3;
	public static bool CashHunt8PlayedR3;
	public static bool CashHunt9PlayedR3;
	public static bool CashHunt10PlayedR3;
	public static bool CashHunt11PlayedR3;
	public static bool CashHunt12PlayedR3;
	public static bool CashHunt13PlayedR3;
	public static bool CashHunt14PlayedR3;
	public static bool CashHunt15PlayedR3;
	
	
	/// <summary>
	/// Both cash hunt numbers start at 0.
	/// </summary>
	public static int cash_hunt_numberR3;
	public static int cash_hunt_numberR4;
	
	/// <summary>
	/// One-shot gate for IncreaseCash; IncreaseCash sets it back to false each time it runs.
	/// </summary>
	public static bool increaseCash = false;
	
	public static bool counterCheckScroll=false;



	/// <summary>
	/// Five tournament hunts for each of four groups (no suffix, R2, R3, R4), all starting closed.
	/// </summary>
	public static bool TournamentHunt1Opened=false;
	public static bool TournamentHunt2Opened=false;
	public static bool TournamentHunt3Opened=false;
	public static bool TournamentHunt4Opened=false;
	public static bool TournamentHunt5Opened=false;

	public static bool TournamentHunt1OpenedR2=false;
	public static bool TournamentHunt2OpenedR2=false;
	public static bool TournamentHunt3OpenedR2=false;
	public static bool TournamentHunt4OpenedR2=false;
	public static bool TournamentHunt5OpenedR2=false;

	public static bool TournamentHunt1OpenedR3=false;
	public static bool TournamentHunt2OpenedR3=false;
	public static bool TournamentHunt3OpenedR3=false;
	public static bool TournamentHunt4OpenedR3=false;
	public static bool TournamentHunt5OpenedR3=false;

	public static bool TournamentHunt1OpenedR4=false;
	public static bool TournamentHunt2OpenedR4=false;
	public static bool TournamentHunt3OpenedR4=false;
	public static bool TournamentHunt4OpenedR4=false;
	public static bool TournamentHunt5OpenedR4=false;


	public static bool isTournamentHunt=false;

	public GameObject TournamentHuntButton;

	public GameObject TournamentHuntNumber;

	public GameObject TournamentPrompt;

	public GameObject TournamentRulesPrompt;

	/// <summary>
	/// Tournament prompt state flags, all starting false.
	/// </summary>
	public static bool isTournamentPrompt=false;

	public static bool isTournamentRulesPrompt=false;

	public static bool isTournamentPromptClose=false;

	public static bool isTournamentAgree=false;

	public static bool isTournamentRulesPromptClose=false;


	public GameObject region4LockIcon;
	
	/// <summary>
	/// Saves progress through BowHunterMemory.SetProgressionHuntNumberR3 only while
	/// store_progressionHuntNumberR3 is true, then clears the flag. It does not write
	/// ProgressionHuntNumberR3 itself, so the saved value is whatever the caller passes.
	/// </summary>
	public static void StoreProgressionHuntNumberR3(int progress)
	{
		
		if (store_progressionHuntNumberR3) {
			store_progressionHuntNumberR3= false;
			BowHunterMemory.SetProgressionHuntNumberR3 (progress);
		}
	}
	
	/// <summary>
	/// Same one-shot save as the R3 method but gated by store_progressionHuntNumberR4, so arming
	/// one flag does not arm the other.
	/// </summary>
	public static void StoreProgressionHuntNumberR4(int progress)
	{
		
		if (store_progressionHuntNumberR4) {
			store_progressionHuntNumberR4= false;
			BowHunterMemory.SetProgressionHuntNumberR4 (progress);
		}
	}

	/// <summary>
	/// Unlike the other helpers, this has no gate and runs on every call. It sets prevTime to local
	/// time, adds total_interval into total_interval_store, and writes both plus the energy level
	/// to PlayerPrefs. Each call adds total_interval again: with store 10 and interval 5, two calls
	/// leave the store at 20.
	/// </summary>
	public static void SetEndTime()
	{
		prevTime = System.DateTime.Now;   
		total_interval_store = total_interval_store+total_interval;
		// ToBinary packs the DateTime kind and ticks into one long, saved here as text; reading it
		// back takes long.Parse followed by DateTime.FromBinary.
		PlayerPrefs.SetString("BowHunter_PrevTime", prevTime.ToBinary().ToString()); 
		// Saved as a string, so the reader must parse it back into a double.
		PlayerPrefs.SetString("BowHunter_TotalInterval",total_interval_store.ToString());
		PlayerPrefs.SetInt ("BowHunter_EnergyLevel",ProShopManager.PlayerEnergyLevel);
	}

	/// <summary>
	/// Subtracts Bow_price from Storage.totalGold and saves it with BowHunterMemory.SetGold, only
	/// while skiphunt is true, and clears the flag first. Nothing here limits the result: with 30
	/// gold and a price of 50, totalGold becomes -20.
	/// </summary>
	public static void SkipHunt(int Bow_price){
				if(skiphunt){
						skiphunt = false;
						Storage.totalGold = Storage.totalGold-Bow_price;
						BowHunterMemory.SetGold (Storage.totalGold);
				}
		}

	/// <summary>
	/// Starts false, so SkipHunt changes nothing until this is set true before the call.
	/// </summary>
	public static bool skiphunt= false;


}
