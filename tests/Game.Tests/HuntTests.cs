using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using StandIn;
using UnityEngine;
using Xunit;
using static Play;

// A hunt from `load LoadingScene` to the hand-over to the result screens: set-up, aiming and shooting, deer,
// hits and score, the in-hunt shop, pause, tutorials. The player reaches a hunt from the shop (which reads the saved
// region and hunt numbers) by `press LoadingScene.levelName Hunt; load LoadingScene`, and starts it by pressing
// GameManager.isSceneStart false. Tests that must hit a given part of a deer run in-process: they stand a deer so that
// part is in the bow's line, as the player would by turning (AimStickFindsADeerForTheRangefinderAndTheArrow shows that).
public class HuntTests
{
	static string Host(string commands, string prefs) { return Play.Host(commands, "ProShop", prefs); }

	// ---- in-process: the same host code, for what only positions and the game's statics show ----

	static IEnumerable<GameObject> Live { get { return Engine.AllObjects().Where(g => g != null && g.activeInHierarchy); } }
	internal static List<DeerAIScript> Deer() { return Live.Where(g => g.name.StartsWith("WhiteTailDeer") && g.name.EndsWith("(Clone)")).Select(g => g.GetComponent<DeerAIScript>()).ToList(); }

	// Stands the deer side on with the named hit zone in the bow's line `distance` ahead, then aims and shoots.
	internal static void ShootAt(DeerAIScript deer, string zone, float distance = 30f)
	{
		Transform bow = Obj("Guns[0]").transform;
		Transform z = deer.gameObject.GetComponentsInChildren<Transform>(true).First(t => t.name == zone);
		deer.transform.rotation = bow.rotation * Quaternion.Euler(0f, 90f, 0f);
		Vector3 offset = z.TransformPoint(z.GetComponent<BoxCollider>().center) - deer.transform.position;
		deer.transform.position = bow.position + bow.forward * distance - offset;
		Stand(deer.transform);
		Run("tap zoom;tap shootButton;frames 30");
	}

	// Puts the deer on the ground and raises or lowers the player by as much, so the part in the bow's line stays there.
	internal static void Stand(Transform deer)
	{
		Vector3 drop = Vector3.up * (deer.position.y - Obj("final1_terrain").GetComponent<Collider>().bounds.max.y);
		deer.position = deer.position - drop;
		Obj("Player").transform.position = Obj("Player").transform.position - drop;
	}

	// ---- set-up ----

	[Fact]
	public void PreHuntPanelHoldsTheClockUntilTheHuntStarts()
	{
		string run = Host(ToHunt + ";show;frames 120;show;press GameManager.isSceneStart false;frames 130;show", Player(5));
		string[] shows = run.Split("scene: ").Skip(1).ToArray();
		Assert.StartsWith("AmericanSouthWestScene", shows[0]);
		Assert.Contains("HuntingObjText: Kill 1 deer", shows[0]);
		Assert.Contains("HuntingDescText: A dusk stalk hunt for buck", shows[0]);
		Assert.Contains(" m/h", shows[0]); // the wind
		Assert.Contains("timerText: 03:45", shows[1]);
		Assert.Contains("timerText: 03:43", shows[2]);

		string r4 = Host(ToHunt + ";show", Player(5, "i BowHunter_RegionPlaying 4", "i BowHunter_ProgressionHuntNumberR4 12"));
		Assert.Contains("scene: AmericanNorthWestScene", r4);
		Assert.Contains("timerText: 03:30", r4);
	}

	[Fact]
	public void SetUpFollowsTheHuntRow()
	{
		// Hunt 6: tree stand, 8-point buck, moonlight, 4:00, lung-or-heart.
		InHunt(Player(6), false);
		Run("frames 150");
		Vector3 p = Obj("Player").transform.position;
		Assert.Contains(p, new[] { new Vector3(120f, 5f, 140f), new Vector3(260f, 5f, 90f) });
		Assert.Contains(Live, g => g.name == "TreeStand(Clone)");
		List<DeerAIScript> deer = Deer();
		Assert.Equal(2, deer.Count);
		Assert.All(deer, d => Assert.StartsWith("WhiteTailDeerBuck", d.name));
		Assert.All(deer, d => Assert.True(Vector3.Distance(d.transform.position, p) < 150f));
		Assert.True(Obj("ActionCamera").GetComponent<PP_NightVisionViewer>().enabled);
		Assert.Equal("lung-or-heart", MissionControl.kill_type);
		Assert.Equal(1, MissionControl.kill_quantity);
		Assert.Equal(240, MissionControl.missionTime);
		Run("press GameManager.isSceneStart false;frames 150");
		Assert.Equal(20, Obj("miniMap").GetComponent<NJGMapOnGUI>().iconSize); // MapBlink blinks the deer icons

		// Hunt 7: stalk, any deer (does), midday.
		InHunt(Player(7));
		Run("frames 150");
		Assert.Equal(0.4f, Obj("Player").transform.position.y);
		Assert.All(Deer(), d => Assert.StartsWith("WhiteTailDeerDoe", d.name));
		Assert.All(Deer(), d => Assert.InRange(d.transform.position.z, 300f, 400f));
		Assert.False(Obj("ActionCamera").GetComponent<PP_NightVisionViewer>().enabled);
	}

	// ---- aim and shoot ----

	[Fact]
	public void AimingReadiesTheBowAndAShotSpendsASavedArrow()
	{
		string run = Host(ToHuntStarted + ";tap shootButton;show;tap zoom;tap shootButton;frames 5;show;prefs", Player(5));
		string[] shows = run.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("ArrowCounter: 10", shows[0]); // the shoot button is greyed out until the bow is drawn
		Assert.Contains("ArrowCounter: 9", shows[1]);
		Assert.Contains("BowHunter_Arrow1Number=9", run);
	}

	[Fact]
	public void AimStickFindsADeerForTheRangefinderAndTheArrow()
	{
		// From the tree stand, tilting the view down puts the ground in the rangefinder.
		string stand = Host(ToHuntStarted + ";show;joystick RightJoystick 0 -1;frames 40;joystick RightJoystick 0 0;show", Player(3));
		string[] shows = stand.Split("scene: ").Skip(1).ToArray();
		Assert.DoesNotContain("Distance:", shows[0]);
		Assert.Matches("textToShow: Distance: 1[0-9] yards", shows[1]);

		// Turning until the rangefinder reads a deer's distance (the reading lags the turn, so when it has passed the
		// deer, turning back slowly onto it), then drawing and shooting, hits that deer.
		InHunt(Player(5));
		Run("frames 150;joystick RightJoystick -0.5 0");
		for (int i = 0; i < 1700 && !OnADeer(); i++) { }
		Run("joystick RightJoystick 0 0;frames 3");
		if (!OnADeer())
		{
			Run("joystick RightJoystick 0.05 0");
			for (int i = 0; i < 300 && !OnADeer(); i++) { }
			Run("joystick RightJoystick 0 0;frames 3");
		}
		Run("tap zoom;tap shootButton;frames 90");
		Assert.Contains(Deer(), d => d.healthNow < 100);
	}

	// One frame; whether the rangefinder then reads a distance under 200 yards, as it does on a deer.
	static bool OnADeer()
	{
		var m = System.Text.RegularExpressions.Regex.Match(Run("frames 1;show"), "textToShow: Distance: (-?[0-9]+) yards");
		return m.Success && int.Parse(m.Groups[1].Value) < 200;
	}

	[Fact]
	public void ThermalAndRangefinderSpendTheirBatteries()
	{
		// The last charge step of each: thermal at step 8, rangefinder at step 8 almost used up.
		string prefs = Player(5, "i BowHunter_thermalBatteryEquipped 1", "i BowHunter_thermalBatteryTime 8", "i BowHunter_OpticsEquipped 1",
			"i BowHunter_rangefinderBatteryEquipped 1", "i BowHunter_rangefinderBatteryTime 8", "f BowHunter_rangefinderBatteryTimeElapsed 4.4");
		string run = Host(ToHuntStarted + ";tap OpticsButton;frames 40;tap thermalButton;frames 1000;prefs;tap thermalButton;frames 10;show", prefs);
		Assert.Contains("BowHunter_rangefinderBatteryEquipped=0", run);
		Assert.Contains("BowHunter_thermalBatteryEquipped=0", run);
		Assert.Contains("ThermalBatteryCounterText: 0", run); // with none left the button opens the shop

		// A fresh battery of each lasts its 45 seconds (nine steps of 4.5), however many are owned.
		prefs = Player(5, "i BowHunter_thermalBatteryEquipped 5", "i BowHunter_OpticsEquipped 1", "i BowHunter_rangefinderBatteryEquipped 5");
		string[] shows = Host(ToHuntStarted + ";tap OpticsButton;tap thermalButton;frames 2300;show;prefs;frames 200;show;prefs", prefs).Split("scene: ");
		Assert.Contains("BowHunter_thermalBatteryEquipped=5", shows[1]);
		Assert.Contains("BowHunter_rangefinderBatteryEquipped=5", shows[1]);
		Assert.Contains("BowHunter_thermalBatteryEquipped=4", shows[2]);
		Assert.Contains("BowHunter_rangefinderBatteryEquipped=4", shows[2]);
	}

	[Fact]
	public void SaltLickAndCornAreThrownAndCounted()
	{
		string salt = Host(ToHuntStarted + ";tap saltlickButton;frames 5;show;prefs", Player(5, "i BowHunter_SaltLickEquipped 2", "i BowHunter_CornEquipped 1"));
		Assert.Contains("SaltLickNumber: 1", salt);
		Assert.Contains("BowHunter_SaltLickEquipped=1", salt);
		string corn = Host(ToHuntStarted + ";tap cornButton;frames 5;show;prefs", Player(5, "i BowHunter_SaltLickEquipped 2", "i BowHunter_CornEquipped 1"));
		Assert.Contains("CornNumber: 0", corn);
		Assert.Contains("BowHunter_CornEquipped=0", corn);
	}

	// ---- deer ----

	[Fact]
	public void DeerGrazeAndPanicByTheCamosAlertDistance()
	{
		// Region 4 hunt 12 (stalk, alert level 3): camo 1 alerts deer at 19, camo 5 at 11.
		foreach (int camo in new[] { 1, 5 })
		{
			InHunt(Player(5, "i BowHunter_RegionPlaying 4", "i BowHunter_ProgressionHuntNumberR4 12", "i BowHunter_CamouflageEquipped " + camo));
			Run("frames 150");
			DeerAIScript deer = Deer()[0];
			Vector3 grazing = deer.transform.position;
			Run("frames 60");
			Assert.Equal(grazing, deer.transform.position);
			Assert.Equal((int)DeerAIScript.DeerStatus.Idle2, deer.status);

			Obj("Player").transform.position = grazing + new Vector3(15f, 0.9f, 0f);
			Run("frames 30");
			Assert.Equal(camo == 1, deer.isPanicked);
			Assert.Equal(camo == 1, deer.transform.position != grazing);
		}

	}

	// ---- hits and score ----

	[Fact]
	public void HeartLungAndNeckShotsScoreAndCountByKillType()
	{
		// Hunt 11 (does of 110 lb, kill type heart): a neck shot kills but does not count, a lung shot counts and adds 25.
		InHunt(Player(11));
		Run("frames 150");
		List<DeerAIScript> deer = Deer();
		ShootAt(deer[0], "neck");
		Assert.True(deer[0].isDead);
		Run("frames 520");
		ShootAt(deer[1], "lung", 20f); // nearer than the first, which lies where it fell
		Run("frames 5");
		Assert.True(deer[1].isDead);
		Assert.Equal(1, GameManager.deerKilled);
		Assert.Equal(25, MissionControl.lungShotVal);
		Assert.Equal(0, MissionControl.heartShotVal);

		// Hunt 7 (kill type lung-or-heart): a heart shot adds 50, counts, and keeps the range and weight records; the
		// action camera slows time, the stuck arrow sounds at that pitch and frames its deer.
		InHunt(Player(7));
		Run("frames 150");
		DeerAIScript doe = Deer()[0];
		ShootAt(doe, "heart");
		Assert.Equal(0.1f, Time.timeScale);
		Assert.True(Obj("ActionCamera").GetComponent<Camera>().enabled);
		GameObject arrow = doe.gameObject.GetComponentsInChildren<StuckedArrowScript>().Single().gameObject;
		Assert.Equal(0.5f, arrow.GetComponent<AudioSource>().pitch);
		Assert.Same(doe.gameObject, arrow.GetComponent<AS_RagdollReplace>().LootAtObject);
		Run("frames 5");
		Assert.Equal(50, MissionControl.heartShotVal);
		Assert.Equal(1, GameManager.deerKilled);
		Assert.Equal(30, HitSizeCalculator.longestRangeKill);
		Assert.Equal(110, HitSizeCalculator.largestKill);
	}

	[Fact]
	public void SimpleHitsGradeDamageByPartBowAndArrow()
	{
		// Bow 1 (250 fps), arrow 1 (360 gr), bucks of 150 lb: (250²·360/450240 + (32-0.08·360)·0.82)·factor·500/150.
		InHunt(Player(5)); // recommends arrow 1
		Run("frames 150");
		List<DeerAIScript> deer = Deer();
		ShootAt(deer[0], "body"); // side body 0.49
		Assert.Equal(100 - 86, deer[0].healthNow);
		Run("frames 520");
		ShootAt(deer[1], "leg"); // leg 0.23
		Assert.Equal(100 - 41, deer[1].healthNow);

		InHunt(Player(10)); // recommends arrow 2: arrow 1 does half
		Run("frames 150");
		DeerAIScript buck = Deer()[0];
		ShootAt(buck, "body");
		Assert.Equal(100 - 43, buck.healthNow);

		// Hunt 15 (non-head, recommends arrow 3 of 380 gr): a neck part (0.6, 109) kills, but a neck hit does not count.
		InHunt(Player(15, "i BowHunter_ArrowEquipped 3", "i BowHunter_Arrow3Number 10"));
		Run("frames 150");
		buck = Deer()[0];
		ShootAt(buck, "throat");
		Run("frames 300");
		Assert.True(buck.isDead);
		Assert.Equal(0, GameManager.deerKilled);
	}

	// ---- end of the hunt ----

	[Fact]
	public void HuntEndsOnTheTargetOrWhenTimeRunsOut()
	{
		// The kill that meets the target: encouragement, then the level-win screen.
		InHunt(Player(7));
		Run("frames 150");
		ShootAt(Deer()[0], "heart");
		Run("frames 540");
		Assert.True(GameManager.isEncouragement);
		Assert.True(Obj("EncouragementScreen").activeSelf);
		Assert.Contains("heartShotVal: 50", Run("frames 330;show"));
		Assert.True(GameManager.isLevelUp);

		// The clock at its last seconds runs out: encouragement, then the level-failed screen.
		string late = Host(ToHuntStarted + ";press MissionControl.missionTime 2;frames 150;show;frames 200;show", Player(5));
		string[] shows = late.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("timerText: 00:00", shows[0]);
		Assert.Contains("allowedTime: 3:45", shows[1]);
	}

	[Fact]
	public void WinningHunt40PaysItsXP()
	{
		// Hunt 40 also ends the game: its win skips the encouragement screen, yet the XP step still runs.
		InHunt(Player(40));
		Run("frames 150");
		List<DeerAIScript> deer = Deer();
		ShootAt(deer[0], "heart");
		Run("frames 520");
		ShootAt(deer[1], "heart", 20f); // in front of the first, which lies where it fell
		Assert.Contains("BowHunter_CurrentXP=440", Run("frames 850;prefs"));
	}

	[Fact]
	public void StampedeFailsWhenSixDeerEscape()
	{
		// Hunt 13's deer drop from their spawn onto the ground, run to their targets and escape; six end it. Region 4's
		// hunt 15 does the same for a player who has won region 3's hunt 40 (its hunt number is back to 1).
		foreach (string prefs in new[] { Player(13), Player(1, "s Region4Unlocked true", "i BowHunter_RegionPlaying 4", "i BowHunter_ProgressionHuntNumberR4 15") })
		{
			InHunt(prefs);
			Assert.True(DeerAIScript.isStampedeHunt);
			for (int i = 0; i < 100 && stampade.deer_destroyed < 5; i++) Run("frames 60");
			Assert.Equal(5, stampade.deer_destroyed);
			Assert.False(EncouragementScreenScript.isLevelFailed);
			for (int i = 0; i < 100 && stampade.deer_destroyed < 6; i++) Run("frames 10");
			Run("frames 5");
			Assert.True(GameManager.isEncouragement);
			Run("frames 130");
			Assert.True(GameManager.isLevelFailed);
		}
	}

	// From a tree stand, thrown corn lands on the ground ahead; the nearest deer walks to it and eats it, and once it
	// has eaten the next bait can be thrown.
	[Fact]
	public void ThrownCornDrawsADeerThatEatsItThenTheNextCanBeThrown()
	{
		InHunt(Player(6, "i BowHunter_CornEquipped 2"));
		Run("frames 150;tap cornButton;frames 150");
		Food corn = ThrowFood.food.GetComponent<Food>();
		Vector3 spot = corn.transform.position, player = Obj("Player").transform.position;
		Assert.Equal(Obj("final1_terrain").GetComponent<Collider>().bounds.max.y, spot.y, 3);
		Assert.True(new Vector2(spot.x - player.x, spot.z - player.z).magnitude > 15f, spot.ToString());
		DeerAIScript deer = Deer().Single(d => d.isFollowing);
		for (int i = 0; i < 100 && corn != null; i++) Run("frames 60");
		Assert.True(corn.eaten);
		Assert.True(Vector3.Distance(deer.transform.position, spot) < 2f);
		Assert.False(ThrowFood.canThrow);
		Run("frames 330");
		Assert.True(ThrowFood.canThrow);
		Run("tap cornButton;frames 5");
		Assert.Equal(0, ThrowFood.cornNumber);
		Assert.NotSame(corn.gameObject, ThrowFood.food);
	}

	// ---- in-hunt shop ----

	[Fact]
	public void InHuntShopSpendsOBucksOrGoldAndRefusesWhenShort()
	{
		string buy = "press InGamePurchaseScreen.";
		string run = Host(ToHuntStarted + ";tap saltlickButton;frames 10;show;" + buy + "buy_saltlick_cash;" + buy + "buy_corn_gold;"
			+ buy + "buy_5arrow_gold;" + buy + "buy_arrow_cash;frames 2;show;prefs;"
			+ buy + "buy_saltlick_gold;frames 2;show;" + buy + "isCancel;frames 3;show",
			Player(5, "i BowHunter_SaltLickEquipped 0", "i BowHunter_CornEquipped 0", "i BowHunter_Gold 30", "i BowHunter_OBuck 150"));
		string[] shows = run.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("SaltLickCounterText: 0", shows[0]); // no salt lick: its button opens the shop
		Assert.Contains("SaltLickCounterText: 1", shows[1]);
		Assert.Contains("CornCounterText: 1", shows[1]);
		Assert.Contains("ArrowsCounterText: 16", shows[1]);
		Assert.Contains("BowHunter_OBuck=0", run); // 100 for the salt lick, 50 for an arrow
		Assert.Contains("BowHunter_Gold=0", run); // 20 for the corn, 5 × 2 for the pack
		Assert.Contains("BowHunter_Arrow1Number=16", run);
		Assert.Contains("BowHunter_SaltLickEquipped=1", run);
		Assert.DoesNotContain("NoGoldPrompt", shows[1]);
		Assert.Contains("NoGoldPrompt", shows[2]);
		Assert.DoesNotContain("SaltLickCounterText", shows[3]); // cancelled: back to the hunt

		string broke = Host(ToHuntStarted + ";tap saltlickButton;frames 10;" + buy + "buy_saltlick_cash;frames 2;show;prefs",
			Player(5, "i BowHunter_SaltLickEquipped 0", "i BowHunter_OBuck 99"));
		Assert.Contains("NoObuckPrompt", broke);
		Assert.Contains("BowHunter_OBuck=99", broke);
		Assert.Contains("SaltLickCounterText: 0", broke);
	}

	// ---- pause ----

	[Fact]
	public void PauseResumesOrLeavesAndSkipCostsHalfTheRecommendedBow()
	{
		// Hunt 5 recommends bow 2 (20 gold): skipping costs 10 and moves on to hunt 6.
		string skip = Host(ToHuntStarted + ";tap pauseButton;frames 2;show;press PauseScreen.isResumeButton;frames 2;show;"
			+ "tap pauseButton;frames 2;press PauseScreen.isSkipHuntButton;frames 2;show;press PauseScreen.isSkipNowButton;frames 3;show;prefs", Player(5));
		string[] shows = skip.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("skipValue: 10", shows[0]);
		Assert.DoesNotContain("skipValue", shows[1]);
		Assert.Contains("skipHuntPrompt", shows[2]);
		Assert.StartsWith("ProShop", shows[3]);
		Assert.Contains("BowHunter_Gold=90", skip);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=6", skip);

		// With no more gold than the price the skip is refused; the menu button leaves for the main menu.
		string refused = Host(ToHuntStarted + ";tap pauseButton;frames 2;press PauseScreen.isSkipHuntButton;frames 2;press PauseScreen.isSkipNowButton;frames 2;show;prefs;"
			+ "press PauseScreen.isMenuButton;frames 3;show", Player(5, "i BowHunter_Gold 10"));
		shows = refused.Split("scene: ").Skip(1).ToArray();
		Assert.StartsWith("AmericanSouthWestScene", shows[0]);
		Assert.DoesNotContain("skipHuntPrompt", shows[0]);
		Assert.Contains("BowHunter_Gold=10", refused);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=5", refused);
		Assert.StartsWith("MainMenu", shows[1]);

		Assert.Contains("scene: ProShop", Host(ToHuntStarted + ";tap pauseButton;frames 2;press PauseScreen.isHuntsButton;frames 3;show", Player(5)));
	}

	// ---- tutorials ----

	// Through the tutorial's steps to drawing the bow: wait out the move hint, turn, tap the speed button to 4x,
	// thermal on and off, rangefinder on and off, turn back to the deer.
	const string TutorialToAim = "frames 450;joystick RightJoystick 1 0;frames 20;joystick RightJoystick 0 0;frames 2;"
		+ "press PlayerControlScript.isAimSpeedMultiplier;press PlayerControlScript.isAimSpeedMultiplier;frames 130;"
		+ "tap thermalButton;tap thermalButton;tap OpticsButton;tap OpticsButton;";

	[Fact]
	public void TutorialHuntEndsAfterAKillOrThreeArrowsAndReturnsByFromScene()
	{
		string first = Play.NewPrefs();
		string kill = Host("frames 2;press GamePlayTutorial.FromScene LogoSponsor;" + ToHuntStarted + ";" + TutorialToAim
			+ "joystick RightJoystick -1 0;frames 20;joystick RightJoystick 0 0;show;tap zoom;tap shootButton;frames 650;"
			+ "press TutorialComplete.isStartHunting;frames 3;show;prefs", first);
		Assert.Contains("textToShow: Distance: 3", kill); // the tutorial deer, side on, 40 ahead
		Assert.Contains("scene: Logo&SponsorPage", kill);
		Assert.Contains("BowHunter_FirstTimeTutorial=1", kill);

		// Turned away from the deer, three arrows end it too; from the main menu it goes back there and to the hunt the
		// player was on.
		string arrows = Host("frames 2;press GamePlayTutorial.FromScene MainMenu;press GamePlayTutorial.lastLevel 4;" + ToHuntStarted + ";"
			+ TutorialToAim + "tap zoom;tap shootButton;tap shootButton;tap shootButton;frames 5;press TutorialComplete.isStartHunting;frames 3;show;prefs", Play.NewPrefs());
		Assert.Contains("scene: MainMenu", arrows);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=4", arrows);
	}

	[Fact]
	public void PauseHintOnHuntOneAndSaltLickHintOnHuntTwo()
	{
		string one = Host(ToHuntStarted + ";show;tap pauseButton;frames 3;show", Player(1));
		string[] shows = one.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("PauseTutorialObject", shows[0]);
		Assert.DoesNotContain("PauseTutorialObject", shows[1]); // gone once the player pauses

		string two = Host(ToHuntStarted + ";show;tap saltlickButton;frames 3;show;prefs", Player(2, "i BowHunter_SaltLickEquipped 1"));
		shows = two.Split("scene: ").Skip(1).ToArray();
		Assert.Contains("tutorial2", shows[0]);
		Assert.DoesNotContain("saltLickTutorial", shows[1]); // gone once the salt lick is thrown
		Assert.Contains("SaltCornTutorialShown=true", two);
		Assert.DoesNotContain("PauseTutorialObject", Host(ToHuntStarted + ";show", Player(3)));
	}

	// ---- image effects ----

	[Fact]
	public void ThermalViewRunsItsImageEffects()
	{
		InHunt(Player(5));
		Run("tap thermalButton;frames 3");
		Assert.True(Obj("thermalCamera").activeSelf);
		foreach (PostProcessBase effect in new PostProcessBase[] { Obj("FPSCamera").GetComponent<PP_SinCity>(), Obj("thermalCamera").GetComponent<PP_ThermalVision>(),
			Obj("FPSCamera").GetComponent<PP_Vignette>() })
		{
			Assert.True(effect.enabled);
			Assert.NotNull(typeof(PostProcessBase).GetField("m_Material", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(effect)); // built by OnRenderImage
		}
	}
}
