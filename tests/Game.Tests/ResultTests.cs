/*
 * Plays the screens that follow a hunt: won, failed and levelled up. Hunt builds a script that
 * sets the hunt number and tab in the shop and then enters the region 3 hunt through Enter. Scores
 * can fill in the hunt's results. The rest of each script raises GameManager's isLevelUp or
 * isLevelFailed and presses a result-screen button. Assertions read the show dumps split on the
 * scene line, the saved prefs, and the level-status request a local Server receives.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;
using static Play;

// After a hunt, from `load` of the region 3 hunt scene with the flags the hunt sets.
public class ResultTests
{

	// Into the region 3 hunt scene, its start screen passed.
	const string Enter = "press SnapToCenter.currentArea 3;load AmericanSouthWestScene;press GameManager.isSceneStart false;";

	// Through the shop (it loads the tables), into hunt N of the given type (1 progression, 2 cash, 3 invitational).
	static string Hunt(int hunt, int type, string more = "")
	{
		// Type 1 adds nothing to the script. Any other type switches the progression tab off and
		// presses the cash or invitational one. Hunt(5, 2) gives "frames 2;press
		// ProShopManager.ProgressionHuntNumberR3 5;press MissionManager.ProgreassionHunt
		// false;press MissionManager.CashHunt;frames 2;" plus Enter.
		string tab = type == 1 ? "" : "press MissionManager.ProgreassionHunt false;press MissionManager." + (type == 2 ? "CashHunt" : "InvitationHunt") + ";";
		// The hunt number is pressed even for cash and invitational hunts. more goes after the tab
		// and before the frames that let the shop apply it.
		return "frames 2;press ProShopManager.ProgressionHuntNumberR3 " + hunt + ";" + tab + more + "frames 2;" + Enter;
	}

	// What the hunt leaves when won: objective 100, heart 20, lung 10, 120 s left on the clock.
	const string Scores = "press MissionControl.objectiveVal 100;press MissionControl.heartShotVal 20;press MissionControl.lungShotVal 10;press MissionControl.missionTime 120;";

	[Fact]
	public void LevelWinShowsTheStatsOneASecondThenHuntPaysTheTotalAdvancesPostsAndOpensLevelSelection()
	{
		string run;
		using (Server server = new Server())
		{
			// 90 frames show the first stat, 600 more show them all, and the hunt button then
			// returns to the shop.
			run = Play.InProcess(Hunt(5, 1) + Scores + "press GameManager.isLevelUp;frames 90;show;frames 600;show;press LevelWin.isHuntButton;frames 6;show;prefs",
				"ProShop", Play.Prefs("i BowHunter_playerID 7"), server.Url);
			// The level-status request carries player id 7, the 150 total as normal currency and
			// the 90 XP.
			Assert.Matches("level-status/create\\?json=\\{\"data\":\\[\\{\"id\":\"7\",\"levelwin\":\"true\",\"region\":\"3\",\"hunt_type\":\"progression\",\"progression_hunt_num\":\"5\".*\"normal_currency_won\":\"150\",\"xp_earned\":\"90\".* -> 200",
				server.WaitFor("level-status"));
		}
		// Splitting on "scene: " gives the one-second dump, the full stats and the shop.
		string[] shown = run.Split("scene: ");
		Assert.Contains("objectiveVal: 100", shown[1]); // after one second: the objective and the allowed time
		// The allowed 3:45 is 225 s; with 120 s left, 105 s were used, the 01:45 checked below.
		Assert.Contains("allowedTime: 3:45", shown[1]);
		Assert.DoesNotContain("heartShotVal", shown[1]);
		// The total of 150 is 100 + 20 + 10 + a 20 time bonus, which is 120 / 3 / 2.
		foreach (string s in new[] { "heartShotVal: 20", "lungShotVal: 10", "timeBonusVal: 20", "totalRewardVal: 150", "xpAward: 90", "xpToNextLevel: 150",
			"timeUsed: 01:45", "deerPresent: 0", "validKills: 0", "arrowsFired:", "longestRangeKill:", "largestKill:" })
			Assert.Contains(s, shown[2]);
		Assert.StartsWith("ProShop", shown[3]);
		Assert.Contains("BowHunter_OBuck=650", shown[3]); // 500 + 100 + 20 + 10 + 120/3/2
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=6", shown[3]);
		Assert.True(ProShopManager.isLevelSelection);
	}

	[Fact]
	public void LevelWinHunt40CongratulatesAndWrapsToOneCashMarksItsHuntPlayedInvitationalPaysNothing()
	{
		// Hunt 40 shows the congratulate screen, which is gone after closing it, and the next
		// progression hunt wraps to 1.
		string run = Play.Host(Hunt(40, 1) + "press GameManager.isLevelUp;frames 3;show;press LevelWin.isCongratulateClose;show;press LevelWin.isHuntButton;frames 6;prefs", "ProShop");
		string[] shown = run.Split("scene: ");
		Assert.Contains("CongratulateScreen: sprite", shown[1]);
		Assert.DoesNotContain("CongratulateScreen", shown[2]);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=1", shown[2]);

		// The cash hunt pays the same 150 but marks CashHunt3PlayedR3 and saves no progression
		// number.
		string cash = Play.Host(Hunt(5, 2, "press ProShopManager.cash_hunt_numberR3 3;") + Scores + "press GameManager.isLevelUp;frames 3;press LevelWin.isHuntButton;frames 6;show;prefs", "ProShop");
		Assert.Contains("scene: ProShop", cash);
		Assert.Contains("BowHunter_CashHunt3PlayedR3=1", cash);
		Assert.Contains("BowHunter_OBuck=650", cash);
		Assert.DoesNotContain("BowHunter_ProgressionHuntNumberR3", cash);
		Assert.Contains("BowHunter_CurrentXP=0", cash); // a cash hunt earns no XP

		// Invitational 2 at XP level 5 pays no OBucks and grants its own XP.
		string invitational = Play.Host(Hunt(5, 3, "press ProShopManager.Invitational_Hunt_NumberR3 2;") + Scores + "press GameManager.isLevelUp;frames 3;press LevelWin.isHuntButton;frames 6;prefs",
			"ProShop", Play.Prefs("i BowHunter_XPLevel 5"));
		Assert.Contains("BowHunter_InvitationalHunt2PlayedR3=1", invitational);
		Assert.Contains("BowHunter_OBuck=500", invitational);
		Assert.Contains("BowHunter_CurrentXP=400", invitational); // the invitational hunt's own XP reward
	}

	[Fact]
	public void LevelWinInRegion4ShowsAndPostsRegion4sHuntAndTrophyAdvancesRegion4()
	{
		// Enters the hunt through LoadingScene with area 4 selected and ends on a win.
		const string R4 = "frames 2;press SnapToCenter.currentArea 4;press LoadingScene.levelName Hunt;load LoadingScene;frames 3;press GameManager.isSceneStart false;press GameManager.isLevelUp;";
		using (Server server = new Server())
		{
			Play.Host(R4 + "frames 3;press LevelWin.isHuntButton;frames 6", "ProShop", Player(5, "i BowHunter_ProgressionHuntNumberR4 3", "i BowHunter_playerID 7"), server.Url);
			Assert.Matches("\"region\":\"4\",\"hunt_type\":\"progression\",\"progression_hunt_num\":\"3\".*\"xp_earned\":\"230\"", server.WaitFor("level-status"));
		}
		// The trophy button also advances region 4 to hunt 4 and leaves region 3's hunt at 5.
		string run = Play.Host(R4 + "frames 600;show;press LevelWin.isTrophyButton;frames 6;prefs", "ProShop", Player(5, "i BowHunter_ProgressionHuntNumberR4 3"));
		Assert.Contains("xpAward: 230", run); // region 4 hunt 3's, not region 3 hunt 5's 90
		Assert.Contains("BowHunter_ProgressionHuntNumberR4=4", run);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=5", run);
	}

	[Fact]
	public void LevelWinHuntPostsACashHuntsResult()
	{
		using (Server server = new Server())
		{
			Play.Host(Hunt(5, 2, "press ProShopManager.cash_hunt_numberR3 3;") + Scores + "press GameManager.isLevelUp;frames 3;press LevelWin.isHuntButton;frames 6",
				"ProShop", Play.Prefs("i BowHunter_playerID 7"), server.Url);
			Assert.Matches("\"levelwin\":\"true\",\"region\":\"3\",\"hunt_type\":\"cash\".*\"normal_currency_won\":\"150\"", server.WaitFor("level-status"));
		}
	}

	[Fact]
	public void LevelWinShareSendsTheScreenshotToFacebookOnlyWhenOnline()
	{
		// The first press signs in (the login answers a frame later, so that press posts nothing); the second posts.
		const string share = "press GameManager.isLevelUp;frames 3;press LevelWin.isShareButton;frames 2;press LevelWin.isShareButton;frames 2";
		Assert.DoesNotContain("FB.API", Play.Host(Hunt(5, 1) + share, "ProShop")); // no server: offline

		using (Server server = new Server())
			Assert.Contains("FB.API: POST me/photos image=LevelWin.png message=Hello! Level Win Statistics BowHunter2015\n",
				Play.Host(Hunt(5, 1) + share, "ProShop", null, server.Url));
	}

	[Fact]
	public void LevelFailedShowsTheFlatRewardThenSkipSpendsHalfTheBowPriceAndWrapsHunt40ToOne()
	{
		// Hunt 40 fails with 120 s left: the flat 10 reward, no shot or time bonus, 4:30 allowed
		// (270 s, so 150 s used) and a skip price of 50 gold.
		string run = Play.Host(Hunt(40, 1) + "press MissionControl.missionTime 120;press GameManager.isLevelFailed;frames 720;show;press LevelFailed.isSkipHuntButton;frames 6;show;prefs", "ProShop");
		string[] shown = run.Split("scene: ");
		foreach (string s in new[] { "objective: Kill 2 deer with no head shot", "objectiveVal: 10", "heartShotVal: 0", "lungShotVal: 0", "timeBonusVal: 0",
			"totalRewardVal: 10", "xpAward: 0", "xpToNextLevel: 250", "allowedTime: 4:30", "timeUsed: 02:30", "SkipHuntPriceText: 50" })
			Assert.Contains(s, shown[1]);
		// Skipping takes 50 of the 100 gold, keeps the flat 10 OBucks and wraps hunt 40 to 1.
		Assert.StartsWith("ProShop", shown[2]);
		Assert.Contains("BowHunter_Gold=50", shown[2]); // 100 - 50
		Assert.Contains("BowHunter_OBuck=510", shown[2]);
		Assert.Contains("BowHunter_ProgressionHuntNumberR3=1", shown[2]);
	}

	[Fact]
	public void LevelFailedHuntPaysOnlyCashAndInvitationalTrophyAndRepeatPayTenSkipNeedsMoreGoldThanThePrice()
	{
		const string fail = "press GameManager.isLevelFailed;frames 3;";
		// A failed progression hunt pays nothing and keeps the hunt number.
		string progression = Play.Host(Hunt(5, 1) + fail + "press LevelFailed.isHuntButton;frames 6;show;prefs", "ProShop");
		Assert.Contains("scene: ProShop", progression);
		Assert.Contains("BowHunter_OBuck=500", progression);
		Assert.DoesNotContain("BowHunter_ProgressionHuntNumberR3", progression);

		using (Server server = new Server())
		{
			// A failed cash hunt pays the flat 10 and posts levelwin false.
			string cash = Play.Host(Hunt(5, 2, "press ProShopManager.cash_hunt_numberR3 3;") + fail + "press LevelFailed.isHuntButton;frames 6;prefs", "ProShop", Play.Prefs("i BowHunter_playerID 7"), server.Url);
			Assert.Contains("BowHunter_OBuck=510", cash);
			Assert.Matches("\"levelwin\":\"false\",\"region\":\"1\",\"hunt_type\":\"cash\".*\"normal_currency_won\":\"10\"", server.WaitFor("level-status"));
		}

		// Leaving for the trophy room pays the 10 as well.
		Assert.Matches("(?s)scene: TrophyRoom.*BowHunter_OBuck=510", Play.Host(Hunt(5, 1) + fail + "press LevelFailed.isTrophyButton;frames 6;show;prefs", "ProShop"));

		// Repeat returns to the shop.
		Play.InProcess(Hunt(5, 1) + fail + "press LevelFailed.isRepeatHuntButton;frames 6", "ProShop");
		Assert.Equal("ProShop", HostScenes.Current);
		Assert.True(ProShopManager.isMainProShop); // the shop's main page, not level selection
		Assert.False(ProShopManager.isLevelSelection);

		// Hunt 5's skip price is 10: with 10 gold the skip is refused; the 10 is paid and the screen stays.
		string refused = Play.Host(Hunt(5, 1) + fail + "press LevelFailed.isSkipHuntButton;frames 6;show;prefs", "ProShop", Play.Prefs("i BowHunter_Gold 10"));
		Assert.Contains("scene: AmericanSouthWestScene", refused);
		Assert.Contains("BowHunter_Gold=10", refused);
		Assert.Contains("BowHunter_OBuck=510", refused);
		Assert.DoesNotContain("BowHunter_ProgressionHuntNumberR3", refused);
	}

	[Fact]
	public void LevelUpRaisesTheLevelPaysItsBandAndTheLevelFourPromptGivesFive300grArrows()
	{
		// Level 3 with 1450 XP: hunt 5's 90 makes 1540 and level 4, which pays 10 gold (100 to
		// 110), 200 OBucks (500 to 700) and five type-2 arrows. The first show comes before the
		// prompt, the second after it.
		string run = Play.Host(Hunt(5, 1) + "press GameManager.isLevelUp;frames 5;prefs;frames 600;show;frames 100;show;prefs",
			"ProShop", Play.Prefs("i BowHunter_XPLevel 3", "f BowHunter_CurrentXP 1450"));
		string[] shown = run.Split("scene: ");
		foreach (string s in new[] { "BowHunter_XPLevel=4", "BowHunter_CurrentXP=1540", "BowHunter_Gold=110", "BowHunter_OBuck=700", "BowHunter_Arrow2Number=5" })
			Assert.Contains(s, run);
		Assert.DoesNotContain("LevelText", shown[1]); // the prompt waits for the stats
		foreach (string s in new[] { "LevelText: Level 4 - ", "Awardtext: 200 OBucks and 10 Gold Coins!", "AndText: and", "ArrowAwardtext: Five 300gr arrows!", "XPBatch: sprite 3" })
			Assert.Contains(s, shown[2]);
	}

	[Fact]
	public void LevelBandsPayTheirGoldAndOBucksAndOnlyLevelsSevenToNineGive350grArrows()
	{
		// New level, XP of the level before it (hunt 5 adds 90), gold and OBucks paid.
		int[,] bands = { { 11, 13750, 20, 500 }, { 21, 52500, 30, 800 }, { 31, 116250, 40, 1000 }, { 41, 205000, 50, 1500 } };
		// Row one: level 10 with 13700 XP ends at 13790 and level 11, paying 20 gold and 500
		// OBucks, so the prefs show 120 and 1000.
		for (int i = 0; i < bands.GetLength(0); i++)
		{
			string prefs = Play.InProcess(Hunt(5, 1) + "press GameManager.isLevelUp;frames 5;prefs", "ProShop",
				Play.Prefs("i BowHunter_XPLevel " + (bands[i, 0] - 1), "f BowHunter_CurrentXP " + (bands[i, 1] - 50)));
			Assert.Contains("BowHunter_XPLevel=" + bands[i, 0] + "\n", prefs);
			Assert.Contains("BowHunter_Gold=" + (100 + bands[i, 2]) + "\n", prefs);
			Assert.Contains("BowHunter_OBuck=" + (500 + bands[i, 3]) + "\n", prefs);
		}

		// Level 6 with 5200 + 90 reaches 7 and gets five type-3 arrows.
		string seven = Play.InProcess(Hunt(5, 1) + "press GameManager.isLevelUp;frames 720;show;prefs", "ProShop", Play.Prefs("i BowHunter_XPLevel 6", "f BowHunter_CurrentXP 5200"));
		Assert.Contains("ArrowAwardtext: Five 350gr arrows!", seven);
		Assert.Contains("BowHunter_Arrow3Number=5", seven);
		// Level 9 to 10 gives no arrows, so AndText is blank and no arrow count is saved.
		string ten = Play.InProcess(Hunt(5, 1) + "press GameManager.isLevelUp;frames 720;show;prefs", "ProShop", Play.Prefs("i BowHunter_XPLevel 9", "f BowHunter_CurrentXP 11200"));
		Assert.Contains("LevelText: Level 10 - ", ten);
		Assert.Contains("AndText:  \n", ten);
		Assert.DoesNotContain("Arrow2Number", ten);
		Assert.DoesNotContain("Arrow3Number", ten);
	}

	[Fact]
	public void EveryWayOutOfAHuntWearsTheBowAndTheShopShowsItFromTheFifthHunt()
	{
		const string won = Enter + "press GameManager.isLevelUp;frames 2;";
		string failed = Enter + "press GameManager.isLevelFailed;frames 2;";
		// Six exits in one game with the type pressed to progression: win to trophy room, fail to
		// trophy room, fail and repeat, fail to the hunt list (shown), win to the hunt list
		// (shown), then fail and skip (shown).
		string run = Play.Host("frames 2;press ProShopManager.ProgressionHuntNumberR3 5;press MissionManager.Hunt_type 1;" + won + "press LevelWin.isTrophyButton;frames 6;show;"
			+ failed + "press LevelFailed.isTrophyButton;frames 6;" + failed + "press LevelFailed.isRepeatHuntButton;frames 6;"
			+ failed + "press LevelFailed.isHuntButton;frames 6;show;prefs;" + won + "press LevelWin.isHuntButton;frames 6;show;"
			+ failed + "press LevelFailed.isSkipHuntButton;frames 6;show", "ProShop");
		// shown[2] follows four exits, shown[3] the fifth at 80% and shown[4] the sixth at 60%.
		string[] shown = run.Split("scene: ");
		Assert.StartsWith("TrophyRoom", shown[1]);
		Assert.StartsWith("ProShop", shown[2]); // after four hunts: counted, not yet worn
		Assert.Contains("BowHunter_Bow1DecayHuntNumber=4", shown[2]);
		Assert.DoesNotContain("BowDecayText", shown[2]);
		Assert.Contains("BowDecayText: Efficiency   80%", shown[3]);
		Assert.Contains("BowDecayDescription: Bow FPS reduced 20%", shown[3]);
		Assert.Contains("BowDecayText: Efficiency   60%", shown[4]);
	}

}
