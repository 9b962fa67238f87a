/*
 * Drives the pro shop scene end to end and checks what it shows and saves. Each test gives
 * Play.Host or Play.InProcess a semicolon-separated script of frames, presses, taps, swipes, scene
 * loads and show or prefs dumps. The script comes with a starting scene, optional saved
 * preferences and sometimes a local Server's URL. Tests then assert on the returned text, on
 * components fetched with Only, or on static fields. After Play.InProcess, Run sends further
 * commands to the same game. FromMenu and Hunt are reused script pieces spliced into several
 * tests.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;
using static Play;

// The pro shop, from `load ProShop` and from the main menu's way there.
public class ProShopTests
{
	/// <summary>
	/// Starting from MainMenu, this points LoadingScene at ProShop and loads it, with a few frames
	/// on each side for the scenes to run.
	/// </summary>
	const string FromMenu = "frames 5;press LoadingScene.levelName ProShop;load LoadingScene;frames 3";
	/// <summary>
	/// One round trip from the shop into a region 3 hunt and back: it loads Hunt through
	/// LoadingScene, clears the start-screen flag, pauses and presses the pause screen's hunts
	/// button. The trailing semicolon lets copies be chained, as the wear and page tests do.
	/// </summary>
	const string Hunt = "press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 3;load LoadingScene;frames 3;"
		+ "press GameManager.isSceneStart false;press GameManager.isPaused;frames 2;press PauseScreen.isHuntsButton;frames 5;";
	// The prompt for gear below the hunt's recommendation: the once-flag and level selection that missing buttons set.
	const string Upgrade = "frames 2;press ProShopManager.RecomendedGearNotSelectedOnce;press ProShopManager.isLevelSelection;frames 3;show";

	// BowHunter_PrevTime as ProShopManager reads it: DateTime.ToBinary of a time minutes ago, with its seconds above zero.
	static string MinutesAgo(int minutes)
	{
		// For 95 minutes at 10:42:00 this gives 09:07:00, whose seconds are zero, so 09:06:59 is
		// used instead.
		DateTime t = DateTime.Now.AddMinutes(-minutes);
		return (t.Second == 0 ? t.AddSeconds(-1) : t).ToBinary().ToString();
	}

	[Fact]
	public void EnteringTheShopWritesTheFirstRunStateShowsMoneyRefillsEnergyAndShowsTheHunterWithHisBow()
	{
		// MainMenu with no prefs is a first run, so the dump shows the first-run writes: 500
		// OBucks, 100 gold and each starting gear flag set to 1.
		string first = Play.Host(FromMenu + ";show;prefs", "MainMenu");
		Assert.Contains("scene: ProShop", first);
		Assert.Contains("totalMoney: 500\ntotalGold: 100", first);
		foreach (string key in new[] { "OBuck=500", "Gold=100", "BowEquipped=1", "SightEquipped=1", "SaltLickEquipped=1", "CornEquipped=1" })
			Assert.Contains("BowHunter_" + key + "\n", first);
		// Sprite 10 is the bar after the first entry's refill.
		Assert.Contains("EnergyLevelBarStatus: sprite 10", first);

		// With a player id the starting gold is 200; 95 minutes away give 3 energy; bait is given only before the first hunt.
		string back = Play.Host("frames 2;show;prefs", "ProShop", Prefs("i BowHunter_ProgressionHuntNumberR3 5",
			"i BowHunter_playerID 3", "i BowHunter_Gender 2", "i BowHunter_BowEquipped 6", "i BowHunter_EnergyLevel 5", "s BowHunter_PrevTime " + MinutesAgo(95)));
		Assert.Contains("totalGold: 200", back);
		// Energy 5 plus the 3 that 95 minutes give reaches sprite 8.
		Assert.Contains("EnergyLevelBarStatus: sprite 8", back);
		Assert.Contains("cloth_thmbnail1: sprite 9", back); // the female clothing thumbnails
		Assert.Contains("Body: texture allTexture[1]", back); // bow 6 is model 2's second finish
		// Hunt 5 is past the first hunt, so no salt lick flag is written.
		Assert.DoesNotContain("SaltLickEquipped", back);
		// Energy 9 with the same 95 minutes stops at sprite 10 rather than 12.
		Assert.Contains("EnergyLevelBarStatus: sprite 10", Play.Host("frames 2;show", "ProShop", Player(5, "i BowHunter_EnergyLevel 9", "s BowHunter_PrevTime " + MinutesAgo(95))));
		// 29 minutes add nothing, so energy 5 stays at sprite 5.
		Assert.Contains("EnergyLevelBarStatus: sprite 5", Play.Host("frames 2;show", "ProShop", Player(5, "i BowHunter_EnergyLevel 5", "s BowHunter_PrevTime " + MinutesAgo(29))));

		// The male model carries the equipped bow's model; the tutorial overlays show only before the first hunt.
		foreach (int hunt in new[] { 0, 5 })
		{
			// Hunt 0 and hunt 5 differ only in the tutorial overlays; gender 1 picks the male
			// model.
			Play.InProcess("frames 2", "ProShop", Player(hunt, "i BowHunter_Gender 1", "i BowHunter_BowEquipped 6"));
			ProShopManager shop = Only<ProShopManager>();
			Assert.True(shop.Male_Char.activeSelf && !shop.Female_Char.activeSelf);
			// Bow 6 maps to the second model, so only allBows_male[1] is active.
			Assert.Equal(new[] { false, true, false }, new[] { shop.allBows_male[0].activeSelf, shop.allBows_male[1].activeSelf, shop.allBows_male[2].activeSelf });
			// At hunt 0 both overlays must be up; at hunt 5 at least one is down.
			Assert.Equal(hunt == 0, shop.TutorialOverlay_Proshop.activeSelf && shop.TutorialOverlay_LevelSelection.activeSelf);
		}
	}

	[Fact]
	public void BowViewerZoomsOnADoubleTapOfTheBowAreaAndTurnsTheBowBySwipesWhileZoomed()
	{
		// Thirty frames let the shop start before bow 6 is chosen in the viewer.
		Play.InProcess("frames 30;press Proshop_bow.bow_select 6;tap Bow_area;frames 20;tap Bow_area", "ProShop", Player(5));
		Assert.True(Proshop_bow.ClearScreen); // two taps 20 frames apart are no double tap
		// This tap follows the previous one with no frames between, which counts as the double tap
		// that zooms in.
		string zoomed = Run("tap Bow_area;show");
		Proshop_bow viewer = Only<Proshop_bow>();
		Assert.False(Proshop_bow.ClearScreen);
		Assert.True(Proshop_bow.zoomin && !viewer.hunt_button.activeSelf && !viewer.InstructionText.activeSelf);
		// The zoomed bow is allBows[1] with its second texture, the same mapping as on the hunter.
		Assert.Same(viewer.allBows[1], viewer.Bow);
		Assert.Contains("Body: texture allTexture[1]", zoomed);
		Quaternion before = viewer.Bow.transform.rotation;
		// A 200-pixel leftward drag, then twenty frames for the turn.
		Run("swipe 600 300 400 300;frames 20");
		Quaternion after = viewer.Bow.transform.rotation;
		// The angle between two unit quaternions is 2·acos(|dot|), converted here to degrees. The
		// Min clamp keeps rounding above 1 from making Acos return NaN.
		double turned = 2 * Math.Acos(Math.Min(1, Math.Abs(before.x * after.x + before.y * after.y + before.z * after.z + before.w * after.w))) * 180 / Math.PI;
		Assert.True(viewer.leftSwipe);
		Assert.InRange(turned, 0.5 * 19, 0.5 * 22); // half a degree a frame, nothing else turns it while zoomed
		// A second double tap zooms back out and brings the hunt button back.
		Run("tap Bow_area;tap Bow_area;frames 2");
		Assert.True(Proshop_bow.ClearScreen && Proshop_bow.zoomout && viewer.hunt_button.activeSelf);
	}

	[Fact]
	public void GearBelowTheHuntsRecommendationShowsAlertSixAndTheUpgradePromptWithItsNameAndPrices()
	{
		// Hunt 5 with the starting bow: the recommended Bow 2 is the upgrade, so only the bow
		// alert reads 6.
		string bow = Play.Host(Upgrade, "ProShop", Player(5));
		Assert.Contains("UpgradeItemName: Bow 2\nUpgradeItemBow: sprite 2\nUpgradeGoldPrice: 20\nUpgradeCashPrice: 500", bow);
		Assert.Contains("bowAlert: sprite 6\narrowAlert: sprite 7\ncamoAlert: sprite 7", bow);
		// With bow 2 at hunt 6 the bow is met, so the arrow is the first short item and the prompt
		// moves to Arrow 2.
		string arrow = Play.Host(Upgrade, "ProShop", Player(6, "i BowHunter_BowEquipped 2"));
		Assert.Contains("UpgradeItemName: Arrow 2\nUpgradeItemArrow: sprite 2\nUpgradeGoldPrice: 4\nUpgradeCashPrice: 100", arrow);
		// Hunt 11 asks for a heart shot: the thermal battery comes before the camo.
		string thermal = Play.Host(Upgrade, "ProShop", Player(11, "i BowHunter_BowEquipped 3", "i BowHunter_ArrowEquipped 3", "i BowHunter_thermalBatteryEquipped 0"));
		Assert.Contains("UpgradeItemName: Thermal Battery\nUpgradeItemAccessories: sprite 1\nUpgradeGoldPrice: 99\n", thermal);
		// Without the thermal battery pref set to 0, camo 2 becomes the missing item: its alert
		// turns to 6 and the thermal alert reads 7.
		string camo = Play.Host(Upgrade, "ProShop", Player(11, "i BowHunter_BowEquipped 3", "i BowHunter_ArrowEquipped 3"));
		Assert.Contains("UpgradeItemName: Camo 2\nUpgradeItemCamo: sprite 2\nUpgradeGoldPrice: 10\nUpgradeCashPrice: 500", camo);
		Assert.Contains("thermalAlert: sprite 7\ncamoAlert: sprite 6", camo);
		// Bow 5 at hunt 5 meets every recommendation, so all alerts read 7 and no prompt text is
		// written.
		string met = Play.Host(Upgrade, "ProShop", Player(5, "i BowHunter_BowEquipped 5"));
		Assert.Contains("bowAlert: sprite 7\narrowAlert: sprite 7\ncamoAlert: sprite 7", met);
		Assert.DoesNotContain("UpgradeItemName", met);
	}

	[Fact]
	public void FiveHuntsOnOneBowShowTheWearPromptWithItsEfficiencyAndRepairPrices()
	{
		// Five round trips on bow 1, with a show after the second and after the fifth.
		string run = Play.Host("frames 2;" + Hunt + Hunt + "show;" + Hunt + Hunt + Hunt + "show;prefs", "ProShop", Player(5));
		// Splitting at the last shop dump keeps the earlier visit apart from the one after the
		// fifth hunt.
		int second = run.LastIndexOf("scene: ProShop");
		Assert.DoesNotContain("BowDecayText", run.Substring(0, second));
		Assert.Contains("BowDecayBowName: Bow 1\nBowDecayImage: sprite 1\nBowDecayReapir20Price: 15\nBowDecayReapirFullPrice: 50\n"
			+ "BowDecayText: Efficiency   80%\nBowDecayDescription: Bow FPS reduced 20%", run.Substring(second));
		// The wear is saved as 20 percent decay recorded at hunt count 5; 100 minus 20 gives the
		// 80% shown.
		Assert.Contains("BowHunter_Bow1Decay=20\nBowHunter_Bow1DecayHuntNumber=5\n", run);
	}

	[Fact]
	public void HunterSelectionShowsTheSavedFaceAndHairSavesANewFaceAndHairAndTurnsAndZoomsTheHunter()
	{
		// Face 3 and hair 2 are shown first, then the pressed face 4 and hair 3 replace them and
		// are saved.
		string male = Play.Host("frames 2;show;press HunterSelectionManager.male_hunter_face4;press HunterSelectionManager.male_hunter_hair3;frames 2;show;prefs", "ProShop", Player(5, "i BowHunter_MaleFace 3", "i BowHunter_MaleHair 2"));
		// (?s) lets .* span lines, so the order of the two dumps is checked. In these cases each
		// hair's texture index is one below its number: hair 2 is [1] and hair 3 is [2], as female
		// hair 4 is [3] below.
		Assert.Matches("(?s)MalePlayerFace: texture male3_face_texture\\[1\\].*MalePlayerFace: texture male4_face_texture\\[2\\]", male);
		Assert.Contains("BowHunter_MaleFace=4\nBowHunter_MaleHair=3\n", male);
		string female = Play.Host("frames 2;show;prefs", "ProShop", Player(5, "i BowHunter_Gender 2", "i BowHunter_FemaleFace 2", "i BowHunter_FemaleHair 4"));
		Assert.Contains("FemalePlayerFace: texture FemaleFaceTexture2", female);
		Assert.Contains("FemalePlayerHair2: texture Female2Hair_Texture[3]", female);
		// Female hair 4 is drawn on the FemalePlayerHair2 renderer, and the first hair renderer
		// does not appear in the dump.
		Assert.DoesNotContain("FemalePlayerHair1", female);
		Assert.Contains("BowHunter_FemaleHair=4\n", female);

		// The hair panel; a left swipe with the turn button turns the hunter half a degree a frame; two fingers zoom.
		Play.InProcess("frames 2;press HunterSelectionManager.panelNum 1;swipe 600 300 400 300", "ProShop", Player(5));
		HunterSelectionManager hunter = Only<HunterSelectionManager>();
		// panelNum 1 opens the second panel with the male hair list.
		Assert.True(hunter.HunterSelectionPanel[1].activeSelf && !hunter.HunterSelectionPanel[0].activeSelf);
		Assert.True(hunter.MaleHairCustList.activeSelf && !hunter.MaleFaceCustList.activeSelf);
		// A move from x 600 to x 400 reads as a left swipe.
		Assert.Equal("Left", OneFingerGestureSample.swipeDirection);
		Run("press CharacterZoomRotate.turnLeft;frames 9");
		// The yaw is compared to two decimal places after the turn button and nine frames.
		Assert.Equal(5f, Only<CharacterZoomRotate>().transform.eulerAngles.y, 2);
		Run("pinch 300 200");
		Assert.Equal(110f, Only<PinchZoom>().camera.fieldOfView, 2);
	}

	[Fact]
	public void ClothingAppliesTheOutfitsTexturesAndSavesTheOutfit()
	{
		// Outfit 2 is shown first. Pressing outfit 3 then swaps shirt, pants, gloves, shoes and
		// cap to set 3 and saves it as the equipped camouflage.
		string male = Play.Host("frames 2;show;press ClothingSelectionManager.OutFitNumber 3;frames 2;show;prefs", "ProShop", Player(5, "i BowHunter_Gender 1", "i BowHunter_CamouflageEquipped 2"));
		Assert.Matches("(?s)M_Shirt: texture M_Shirt_texture2.*M_Shirt: texture M_Shirt_texture3\nM_Pant: texture M_Pant_Texture3\n"
			+ "M_Gloves: texture M_Gloves_Texture3\nM_Shoes: texture M_Shoe_Texture3\nM_Cap: texture M_Cap_Texture3", male);
		Assert.Contains("BowHunter_CamouflageEquipped=3\n", male);
		// Gender 2 uses the F_ textures, and outfit 4 is saved the same way.
		string female = Play.Host("frames 2;press ClothingSelectionManager.OutFitNumber 4;frames 2;show;prefs", "ProShop", Player(5, "i BowHunter_Gender 2"));
		Assert.Contains("F_Shirt: texture F_Shirt_texture4", female);
		Assert.Contains("BowHunter_CamouflageEquipped=4\n", female);
	}

	[Fact]
	public void RegionCarouselSnapsToTheSavedAreaAndItsDragThresholdsPickTheArea()
	{
		// Sixty frames let the carousel settle on saved area 4 before its buttons are dumped.
		string shown = Play.InProcess("frames 60;show;prefs", "ProShop", Player(5, "i BowHunter_RegionPlaying 4"));
		Assert.Contains("Button_SouthEast: sprite 8\nButton_NorthWest: sprite 2\nButton_Texas: sprite 3\nButton_MidWest: sprite 11", shown);
		Transform carousel = Only<SnapToCenter>().transform;
		// -7.5 is area 4's stop, checked to one decimal.
		Assert.Equal(-7.5f, carousel.localPosition.x, 1);
		// Dragging right picks the area by where the carousel is: on its way from area 1's stop to area 4's, 2.03 left is area 2.
		Run("press SnapToCenter.currentArea 1;frames 60;press SnapToCenter.currentArea 4;frames 2;press SnapToCenter.isRight;frames 60");
		Assert.Equal(2, SnapToCenter.currentArea);
		Assert.Equal(-2.5f, carousel.localPosition.x, 1);
		// Dragging left steps back one area a frame while the carousel is short of that area's threshold.
		Run("press SnapToCenter.isRight false;press SnapToCenter.currentArea 1;frames 60;press SnapToCenter.isLeft;press SnapToCenter.currentArea 4");
		Assert.Equal(3, SnapToCenter.currentArea);
		Assert.Contains("Button_SouthEast: sprite 5\nButton_NorthWest: sprite 2\nButton_Texas: sprite 3\nButton_MidWest: sprite 4", Run("frames 3;show")); // one area a frame, the buttons a frame later
		// Releases the left drag so later steps in this game do not keep stepping areas.
		Run("press SnapToCenter.isLeft false");
	}

	[Fact]
	public void RegionFourIsLockedForANewPlayerAndOpensOnReachingRegionThreesLastHunt()
	{
		// With no prefs, a new player gets three unlocked areas and no region 4 flag, and the lock
		// icon shows.
		string fresh = Play.InProcess("frames 2;prefs", "ProShop");
		Assert.Contains("BowHunter_AreaUnlocked=3\n", fresh);
		Assert.DoesNotContain("Region4Unlocked", fresh);
		Assert.True(Only<ProShopManager>().region4LockIcon.activeSelf);
		// Player(40) stands for reaching region 3's last hunt; it opens area 4, writes
		// Region4Unlocked and hides the lock.
		string last = Play.InProcess("frames 2;prefs", "ProShop", Player(40));
		Assert.Contains("BowHunter_AreaUnlocked=4\n", last);
		Assert.Contains("Region4Unlocked=true", last);
		Assert.False(Only<ProShopManager>().region4LockIcon.activeSelf);
	}

	[Fact]
	public void ShopOpensOnThePageAskedForAfterAHuntAndFromTheInHuntShop()
	{
		// Salt lick is set to 0 for the in-hunt shop step below. The Hunt round trip ends on level
		// selection, not the main page.
		Play.InProcess("frames 2;" + Hunt, "ProShop", Player(5, "i BowHunter_SaltLickEquipped 0"));
		ProShopManager shop = Only<ProShopManager>();
		Assert.True(shop.levelSelection.activeSelf && !shop.mainProShop.activeSelf);
		// Back into a hunt, this taps the salt lick button to open the in-hunt shop and presses
		// its arrow link. The shop then reopens on arrow selection with level selection and the
		// bank page hidden.
		Run("press LoadingScene.levelName Hunt;load LoadingScene;frames 3;press GameManager.isSceneStart false;frames 5;tap saltlickButton;frames 10;"
			+ "press InGamePurchaseScreen.goToProshopArrow;frames 6");
		// The shop scene was loaded again, so the manager is fetched anew.
		shop = Only<ProShopManager>();
		Assert.True(shop.arrowSelection.activeSelf && !shop.levelSelection.activeSelf && !shop.inAppPurchase.activeSelf);
	}

	[Fact]
	public void HuntListShowsTheSelectedProgressionCashInvitationalAndTournamentHunt()
	{
		// No prefs gives the tutorial hunt, with the progression tab, AllHuntButton[0], marked by
		// sprite 1.
		string tutorial = Play.Host("frames 2;show", "ProShop");
		Assert.Contains("HuntName: #1 Day Hunt\nobjective: Kill one deer for Venison\ndifficultyLevel: Stalk: Easy shot\nrewardCash: 250\nrewardGold: 76\nrequiredEnergy: 1", tutorial);
		Assert.Contains("AllHuntButton[0]: sprite 1\nAllHuntButton[1]: sprite 0\n", tutorial);
		// Three dumps from one game: hunt 5 on the progression tab, cash hunt 2, then invitational
		// 2 with area 4 selected. Splitting on the shop's scene line puts them in shown[1] to
		// shown[3].
		string run = Play.Host("frames 2;show;press ProShopManager.cash_hunt_numberR3 2;press MissionManager.ProgreassionHunt false;press MissionManager.CashHunt;frames 2;show;"
			+ "press ProShopManager.Invitational_Hunt_NumberR4 2;press SnapToCenter.currentArea 4;press MissionManager.CashHunt false;press MissionManager.InvitationHunt;frames 2;show", "ProShop", Player(5));
		string[] shown = run.Split("scene: ProShop");
		Assert.Contains("HuntName: Hunt 5\nobjective: Kill 1 deer\ndifficultyLevel: Stalk: Easy\nrewardCash: 200\nrewardGold: 90\nrequiredEnergy: 1", shown[1]);
		Assert.Contains("HuntName: Cash Hunt 2\nobjective: Earn 350 obucks\ndifficultyLevel: Stalk: Easy\nrewardCash: 350\nrewardGold: 0\nrequiredEnergy: 1", shown[2]);
		Assert.Contains("AllHuntButton[0]: sprite 0\nAllHuntButton[1]: sprite 1\n", shown[2]);
		Assert.Contains("HuntName: Invitational 2\nobjective: Kill 2 deer with no head shot\ndifficultyLevel: Stalk: Hard\nrewardCash: 0\nrewardGold: 400\nrequiredEnergy: 3", shown[3]);
		Assert.Contains("AllHuntButton[2]: sprite 1\n", shown[3]);
		Assert.Contains("camoAlert: sprite 6", shown[3]); // no outfit saved: outfit 1, short of region 4's camo 2
		string tournament;
		// The tournament tab needs the server and the way in from MainMenu. Its entry has no
		// reward lines between difficulty and energy.
		using (Server server = new Server())
			tournament = Play.Host(FromMenu + ";press MissionManager.ProgreassionHunt false;press MissionManager.TournamentHunt;frames 2;show", "MainMenu", Player(5), server.Url);
		Assert.Contains("HuntName: Day 1 Hunt 1 of 2\nobjective: Take one deer\ndifficultyLevel: Easy\nrequiredEnergy: 1", tournament);
		Assert.Contains("AllHuntButton[3]: sprite 1\n", tournament);
	}

	[Fact]
	public void XpLevelShowsTheSavedLevelItsBadgeAndItsProgress()
	{
		Assert.Contains("PlayerBatch: sprite 6\nLevelcount: Level 7", Play.InProcess("frames 2;show", "ProShop", Player(5, "i BowHunter_XPLevel 7", "f BowHunter_CurrentXP 5600")));
		Assert.Equal(0.8f, Only<XPLevelManager>().PlayerXPProgressbar.transform.localScale.x, 3);
	}

	[Fact]
	public void CheatComboBoxPicksTheProgressionHuntOnlyWhileActive()
	{
		// Hunt 9 is pressed while the cheat is off, yet the dump still shows hunt 5. Once
		// isCheatActive is set, the gui list appears, and tapping its entries picks hunt 1 and
		// then hunt 12.
		string run = Play.Host("frames 2;press ProShopManager.isLevelSelection;press ProShopManager.ProgressionHuntNumberR3 9;frames 2;show;"
			+ "press CheatProgressive.isCheatActive;frames 2;show;tap Progression Hunt1;frames 1;tap Progression Hunt12;frames 3;show", "ProShop", Player(5));
		// The split gives the dump before the cheat, after it and after the second pick.
		string[] shown = run.Split("scene: ProShop");
		Assert.Contains("HuntName: Hunt 5", shown[1]); // the saved hunt comes back while the cheat is off
		Assert.DoesNotContain("gui:", shown[1]);
		Assert.Contains("HuntName: Hunt 1", shown[2]);
		Assert.Contains("gui: Progression Hunt1\ngui: You picked Progression Hunt1!", shown[2]);
		Assert.Contains("HuntName: Hunt 12", shown[3]);
		Assert.Contains("gui: You picked Progression Hunt12!", shown[3]);
	}

	[Fact]
	public void GearButtonsLoadTheEquippedItemsJumpToTheRecommendedOnesAndTheCamoListIsLoaded()
	{
		// Quiver and rear sight have no prefs here and load as 1.
		Play.InProcess("frames 2", "ProShop", Player(5, "i BowHunter_BowEquipped 6", "i BowHunter_ArrowEquipped 3", "i BowHunter_CamouflageEquipped 2"));
		Assert.Equal(new[] { 6, 3, 2, 1, 1 }, new[] { WeaponSelectionButtonStatus.currentBow, WeaponSelectionButtonStatus.currentArrow,
			WeaponSelectionButtonStatus.currentCamo, WeaponSelectionButtonStatus.currentQuiver, WeaponSelectionButtonStatus.currentRearsight });
		// Setting the recommended numbers and raising each change*Scroll flag jumps the current
		// items to 9, 4 and 5. Each flag is cleared once it has been handled.
		Run("press WeaponSelectionButtonStatus.recomendedBowNumber 9;press WeaponSelectionButtonStatus.recomendedArrowNumber 4;press WeaponSelectionButtonStatus.recomendedCamoNumber 5;"
			+ "press WeaponSelectionButtonStatus.changeBowScroll;press WeaponSelectionButtonStatus.changeArrowScroll;press WeaponSelectionButtonStatus.changeCamoScroll");
		Assert.Equal(new[] { 9, 4, 5 }, new[] { WeaponSelectionButtonStatus.currentBow, WeaponSelectionButtonStatus.currentArrow, WeaponSelectionButtonStatus.currentCamo });
		Assert.False(WeaponSelectionButtonStatus.changeBowScroll || WeaponSelectionButtonStatus.changeArrowScroll || WeaponSelectionButtonStatus.changeCamoScroll);
		Assert.All(Only<ProShopManager>().ClothButtons, b => Assert.False(b.GetComponent<WeaponSelectionButtonStatus>().clothLockButton.activeSelf));
		// CammoList is zero-based, so index 4 is Camo 5, while cammoCostDict is keyed by the camo
		// number as a string.
		Cammo camo5 = CammoCSVReader.CammoList[4];
		Assert.Equal(("Camo 5", 2000f, 40f, 5, 32, 5), (camo5.PlayerfacingCammoName, camo5.Price, camo5.GoldPrice, camo5.Deer_alert1_distance, camo5.Deer_alert10_distance, camo5.Camo_Min));
		Assert.Equal((0f, 0f), (CammoCSVReader.cammoCostDict["1"].oBuckPrice, CammoCSVReader.cammoCostDict["1"].goldPrice)); // camo 1 is free
		Assert.Equal(10f, CammoCSVReader.cammoCostDict["2"].goldPrice);
	}

	[Fact]
	public void BankScreenShowsOnePanelAndTakesThePacksFromTheServerWithNoPurchase()
	{
		Play.InProcess("frames 3", "ProShop", Player(5));
		Assert.Null(PackParsers.name); // no server: no packs
		string prefs;
		using (Server server = new Server())
			prefs = Play.InProcess("frames 3;press InAppPurchaseScreen.panelNum 2;prefs", "ProShop", Player(5), server.Url);
		// With the server, the three packs' names, prices, bucks and gold are parsed in the same
		// order.
		Assert.Equal(new[] { "Starter Pack", "Hunter Pack", "Pro Pack" }, PackParsers.name);
		Assert.Equal(new[] { 0.99f, 4.99f, 9.99f }, PackParsers.price);
		Assert.Equal(new[] { 1000, 6000, 15000 }, PackParsers.bucks);
		Assert.Equal(new[] { 10, 60, 150 }, PackParsers.gold_coins);
		// panelNum 2 shows only the third panel.
		GameObject[] panels = Only<InAppPurchaseScreen>().InAppPurchasePanels;
		Assert.Equal(new[] { false, false, true }, new[] { panels[0].activeSelf, panels[1].activeSelf, panels[2].activeSelf });
		// The prefs keep the first-run 500 and 100, so opening the bank bought nothing.
		Assert.Contains("BowHunter_OBuck=500\n", prefs);
		Assert.Contains("BowHunter_Gold=100\n", prefs);
	}

	[Fact]
	public void HouseAdPopsUpEveryFifthStartWithTheActiveAdsImageAndText()
	{
		using (Server server = new Server())
		{
			// AdCounter 4 makes this start the fifth: the ad pops up with the active ad's image
			// and text, and the counter resets to 0.
			string fifth = Play.InProcess("frames 10;show;prefs", "ProShop", Player(5, "i BowHunter_AdCounter 4"), server.Url);
			Assert.True(ProShopManager.isAdPopup && AdvertisementShowScript.showAd);
			Assert.Contains("plane: texture http://ads.example/upload/ad-bows.png", fifth);
			Assert.Contains("text: New bows in the pro shop", fifth);
			Assert.Contains("BowHunter_AdCounter=0\n", fifth);
			// The server's active flags arrive as strings, one per ad.
			Assert.Equal(new[] { "1", "0" }, AdvertisementParsers.active);
			// Counter 2 makes this the third start, so there is no popup and the counter just
			// rises to 3.
			string third = Play.InProcess("frames 10;prefs", "ProShop", Player(5, "i BowHunter_AdCounter 2"), server.Url);
			Assert.False(ProShopManager.isAdPopup || AdvertisementShowScript.showAd);
			Assert.Contains("BowHunter_AdCounter=3\n", third);
		}
	}

	[Fact]
	public void RatePromptComesOnASecondLaunchAtLeastADayAfterTheFirst()
	{
		// First-launch dates are stored as OLE Automation day numbers, so now - 2 is two days ago
		// and now - 0.5 is half a day ago.
		float now = (float)DateTime.Now.ToOADate();
		// Each case is prefs, whether the prompt is expected and the launch count saved after. A
		// second launch two days on prompts. A first launch does not, nor a second launch half a
		// day on, nor one with AppRateDontShow set.
		foreach ((string prefs, bool prompt, int launches) in new[] {
			(Player(5, "i BowHunter_AppLaunchCount 1", "f BowHunter_AppFirstLaunchedDate " + (now - 2)), true, 2),
			(Player(5), false, 1),
			(Player(5, "i BowHunter_AppLaunchCount 1", "f BowHunter_AppFirstLaunchedDate " + (now - 0.5f)), false, 2),
			(Player(5, "i BowHunter_AppLaunchCount 1", "f BowHunter_AppFirstLaunchedDate " + (now - 2), "i BowHunter_AppRateDontShow 1"), false, 2) })
		{
			// In every case the saved count rises by one.
			Assert.Contains("BowHunter_AppLaunchCount=" + launches + "\n", Play.InProcess("frames 1;prefs", "ProShop", prefs));
			Assert.Equal(prompt, ProShopManager.isRatePrompt);
		}
	}

	[Fact]
	public void ShopSendsThePlayersDetailsWhenItOpensWithAPlayerIdAndAConnection()
	{
		using (Server server = new Server())
		{
			// The first run has no player id, and the server ends up with a single update line, so
			// only the second run sent details.
			Play.Host("frames 10", "ProShop", Player(5), server.Url);
			Play.Host("frames 10", "ProShop", Player(5, "i BowHunter_playerID 7", "i BowHunter_XPLevel 3"), server.Url);
			string update = server.Line("/admin/api-player/update?json=");
			// The query is JSON with quotes percent-encoded as %22. xpPoint carries XP level 3,
			// and the 100 gold and 500 OBucks go as premium and normal currency.
			Assert.Contains("%22id%22:%227%22,%22xpPoint%22:%223%22,%22totalPremiumCurrency%22:%22100%22,%22totalNormalCurrency%22:%22500%22", update);
			Assert.Contains("%22progressionHuntNum%22:%225%22", update);
			Assert.Single(server.Lines("/admin/api-player/update"));
		}
	}

	[Fact]
	public void ItemAndBankPostsReachTheServerWhenTheirFlagsAndUrlsAreSet()
	{
		// Each URL carries its JSON in the query. The server's lines show its braces and quotes
		// percent-encoded as %7B, %7D and %22.
		const string Posts = "frames 5;press InGameItemPost.ingameItemDetailsUrl http://items.example/admin/api-ingame-item/create?json={\"data\":[{\"id\":\"7\",\"item\":\"Bow2\"}]};"
			+ "press InGameItemPost.postIngameItemDetails;press InAppitemPost.bankDetailsUrl http://bank.example/admin/api-bank/create?json={\"data\":[{\"id\":\"7\",\"pack\":\"Pro\"}]};"
			+ "press InAppitemPost.postBankDetails;frames 3";
		using (Server server = new Server())
		{
			Play.Host(Posts, "ProShop", Player(5), server.Url); // no player id: nothing is posted
			Play.Host(Posts, "ProShop", Player(5, "i BowHunter_playerID 7"), server.Url);
			// The server's line for each request ends with the 200 it answered.
			Assert.EndsWith("-> 200", server.Line("GET /admin/api-ingame-item/create?json=%7B%22data%22:[%7B%22id%22:%227%22,%22item%22:%22Bow2%22%7D]%7D"));
			Assert.EndsWith("-> 200", server.Line("GET /admin/api-bank/create?json=%7B%22data%22:[%7B%22id%22:%227%22,%22pack%22:%22Pro%22%7D]%7D"));
			// One line per endpoint over both runs shows that the run without a player id posted
			// nothing.
			Assert.Single(server.Lines("/admin/api-ingame-item/create"));
			Assert.Single(server.Lines("/admin/api-bank/create"));
		}
	}
}

