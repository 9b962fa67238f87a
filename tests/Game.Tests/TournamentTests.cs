using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Text.RegularExpressions;
using Xunit;
using static Play;

// Tournaments against the server stand-in's tournament 7 (day 1 = today unless a test moves it):
// discovery, the day split, a tournament hunt and its score post, the result screens and boards, the reward, the cheat.
public class TournamentTests
{
	// The shop with the tournament tab chosen (its tab handler is missing), then the day's hunt in AREA.
	const string Shop = "frames 5;load ProShop;frames 3;press MissionManager.ProgreassionHunt false;press MissionManager.TournamentHunt true";
	static string Hunt(int area) { return ";press LoadingScene.levelName Hunt;press SnapToCenter.currentArea " + area + ";load LoadingScene;frames 5;press GameManager.isSceneStart false"; }
	// What MissionControl raises when the hunt's clock runs out, then the encouragement message's time.
	const string Fail = ";press EncouragementScreenScript.isLevelFailed;press GameManager.isEncouragement;frames 130";

	// The server's data with the tournament starting startDayOffset days from today, then changed as given.
	static string Data(int startDayOffset, Action<JsonNode> change = null)
	{
		return ServerData(data =>
		{
			data["tournament"]["start_day_offset"] = startDayOffset;
			change?.Invoke(data["tournament"]);
		});
	}

	static int Pref(string output, string key)
	{
		return int.Parse(Regex.Match(output, "^" + key + "=(-?\\d+)$", RegexOptions.Multiline).Groups[1].Value);
	}

	[Fact]
	public void DiscoveryFindsTheTournamentSplitsItsDaysMarksTheLiveDayAndResetsWhenNoneRuns()
	{
		string prefs = Player(5, "i BowHunter_TTournamentHuntNum 3", "i BowHunter_TournamentDay1Now 1");
		using (Server server = new Server())
			Assert.Contains("BowHunter_LastTournamentID=7", Play.InProcess("frames 5;prefs", "MainMenu", prefs, server.Url));
		Assert.Equal(7, TournamentChecker.tournamentID);
		Assert.Equal(new[] { "Opening Morning", "Noon Stalk" }, FullTournamentParser.day1MissionNames);
		Assert.Equal(new[] { "Dusk Pair" }, FullTournamentParser.day2MissionNames);
		Assert.Equal(new[] { "Night Heart Shot" }, FullTournamentParser.day3MissionNames);
		Assert.Equal(new[] { "YES", "", "" }, new[] { FullTournamentInitializer.isTournamentDay1, FullTournamentInitializer.isTournamentDay2, FullTournamentInitializer.isTournamentDay3 });
		Assert.Equal(new[] { 3, 3, 4 }, new[] { FullTournamentInitializer.day1Region, FullTournamentInitializer.day2Region, FullTournamentInitializer.day3Region });

		// The next day: day 2 is live and the day's hunt number starts again at 1.
		string day2 = Data(-1);
		using (Server server = new Server(day2))
		{
			string run = Play.Host("frames 5;prefs", "MainMenu", prefs, server.Url);
			Assert.Equal(new[] { 1, 0, 1 }, new[] { Pref(run, "BowHunter_TTournamentHuntNum"), Pref(run, "BowHunter_TournamentDay1Now"), Pref(run, "BowHunter_TournamentDay2Now") });
		}

		// After the end the server answers with an error: the day set-up, hunt number and scores go back to their start.
		File.AppendAllText(prefs, "s\tBowHunter_TournamentDay1Setup\tYES\ni\tBowHunter_Tournament1ScoreTemp\t40\ni\tBowHunter_TournamentDay2Score\t500\ni\tBowHunter_PresentTournamentScoreDay2\t500\n");
		string ended = Data(-3);
		using (Server server = new Server(ended))
		{
			string run = Play.Host("frames 5;prefs", "MainMenu", prefs, server.Url);
			Assert.Contains("BowHunter_TournamentDay1Setup=\n", run);
			Assert.Equal(new[] { 1, 0, 0, 0, 0 }, new[] { Pref(run, "BowHunter_TTournamentHuntNum"), Pref(run, "BowHunter_Tournament1ScoreTemp"),
				Pref(run, "BowHunter_TournamentDay2Score"), Pref(run, "BowHunter_TournamentDay2Now"), Pref(run, "BowHunter_PresentTournamentScoreDay2") });
		}
		File.Delete(prefs);
		File.Delete(day2);
		File.Delete(ended);
	}

	// A tournament with only two prize levels is still split into its days, with both golds.
	[Fact]
	public void TournamentWithTwoPrizesStillSplitsItsDays()
	{
		string data = Data(0, t => t["player_has_prizes"].AsArray().RemoveAt(2));
		using (Server server = new Server(data))
			Play.InProcess("frames 5", "MainMenu", null, server.Url);
		Assert.Equal(new[] { "Opening Morning", "Noon Stalk" }, FullTournamentParser.day1MissionNames);
		Assert.Equal(new[] { "300", "200" }, new[] { FullTournamentParser.firstPrizeGold, FullTournamentParser.secondPrizeGold });
		File.Delete(data);
	}

	// Hunts go by the day of month of run_on_day against the first hunt's start: that day is day 1, the next day 2,
	// any other day 3, whatever the list's order.
	[Fact]
	public void DaySplitGoesByRunOnDayAgainstTheStartAndPutsLaterDaysInDayThree()
	{
		string data = Data(0, t => { t["hunts"][0]["day"] = 2; t["hunts"][3]["day"] = 4; });
		using (Server server = new Server(data))
			Play.InProcess("frames 5", "MainMenu", null, server.Url);
		Assert.Equal(new[] { "Noon Stalk" }, FullTournamentParser.day1MissionNames);
		Assert.Equal(new[] { "Opening Morning", "Dusk Pair" }, FullTournamentParser.day2MissionNames);
		Assert.Equal(new[] { "Night Heart Shot" }, FullTournamentParser.day3MissionNames);
		Assert.Equal(new[] { 1, 2, 1 }, new[] { FullTournamentInitializer.day1HuntNums, FullTournamentInitializer.day2HuntNums, FullTournamentInitializer.day3HuntNums });
		File.Delete(data);
	}

	// The older initializer, when the shop opens before the hunt list is in: fifteen hunt numbers in their ranges, day 1 set up.
	[Fact]
	public void ShortInitializerSetsUpTheDaysHuntNumbers()
	{
		string run;
		using (Server server = new Server())
			run = Play.Host("frames 1;load ProShop;frames 2;prefs", "MainMenu", null, server.Url);
		Assert.Contains("BowHunter_TournamentDay1Setup=YES", run);
		Assert.Equal(new[] { 1, 1 }, new[] { Pref(run, "BowHunter_TTournamentHuntNum"), Pref(run, "BowHunter_TournamentDay1Now") });
		int[,] ranges = { { 1, 2 }, { 3, 5 }, { 6, 7 }, { 8, 9 }, { 8, 9 }, { 11, 12 }, { 13, 14 }, { 15, 17 }, { 18, 19 }, { 18, 19 }, { 21, 22 }, { 23, 24 }, { 25, 25 }, { 26, 27 }, { 27, 28 } };
		for (int k = 0; k < 15; k++)
			Assert.InRange(Pref(run, "BowHunter_TournamentDay" + (k / 5 + 1) + "Hunt" + (k % 5 + 1)), ranges[k, 0], ranges[k, 1]);
	}

	// Day 2's hunt: tree stand, 8-point bucks, dusk, two lung-or-heart kills.
	[Fact]
	public void TournamentHuntTakesTheDaysHunt()
	{
		string data = Data(-1);
		using (Server server = new Server(data))
		{
			string run = Play.InProcess(Shop + ";show" + Hunt(3) + ";frames 5;show", "MainMenu", Player(5), server.Url);
			Assert.Contains("thermalAlert: sprite 7", run); // the shop recommends the thermal for the day's lung-or-heart kills
			Assert.Contains("objectiveText: Take two 8-point bucks with lung or heart shots", run);
			Assert.True(DeerAIScript.isPlayerOnTreestand);
			RandomPopuliser populiser = Only<RandomPopuliser>();
			Assert.Same(populiser.AllDeerPrefab[7], populiser.stuffToPlace[0]);
			Assert.True(Only<LightmapManager>().isDusk);
			Assert.Equal("lung-or-heart", MissionControl.kill_type);
			Assert.Equal(2, MissionControl.kill_quantity);

			// A player still at progression hunt 0 (right after the tutorial) is put on the day's tree stand too.
			Play.InProcess(Shop + Hunt(3) + ";frames 5", "MainMenu", Player(0), server.Url);
			Assert.Equal("TreeStand(Clone)", Only<LevelManager>().TreeStand.name);
		}
		File.Delete(data);
	}

	// Day 1's first hunt won by a heart shot: the hunt's score (objective, heart shot, a sixth of the seconds left)
	// is posted, the day's board shows it among the others' in order, the stored totals hold it and the next hunt is the 2nd.
	[Fact]
	public void WonHuntIsScoredPostedAndShownOnTheDaysBoard()
	{
		string prefs = Player(5, "i BowHunter_playerID 5", "i BowHunter_TTournamentHuntNum 1");
		using (Server server = new Server())
		{
			Play.InProcess(Shop + Hunt(3) + ";frames 150", "MainMenu", prefs, server.Url);
			HuntTests.ShootAt(HuntTests.Deer()[0], "heart");
			string run = Run("frames 900;show;prefs");
			int score = MissionControl.objectiveVal + 50 + MissionControl.currentTime / 6;
			Assert.Contains("huntScore: " + score + "\n", run);
			Assert.Contains("\"day\":\"1\",\"score\":\"" + score + "\"}", server.WaitFor("\"score\":"));
			Assert.Equal(new[] { "hawk--", "Ridge Runner", "MaxMike", "Doe Eyes", "Player 5" }, Regex.Matches(run, "topPlayerNames\\[\\d\\]: (.*)").Select(m => m.Groups[1].Value));
			Assert.Equal(new[] { 1762, 1650, 1610, 1200, score }, Regex.Matches(run, "topPlayerScores\\[\\d\\]: (.*)").Select(m => int.Parse(m.Groups[1].Value)));
			Assert.Equal(new[] { 2, score, score, score }, new[] { Pref(run, "BowHunter_TTournamentHuntNum"),
				Pref(run, "BowHunter_TournamentDay1Score"), Pref(run, "BowHunter_PresentTournamentScoreDay1"), Pref(run, "BowHunter_Tournament1ScoreTemp") });
		}
		File.Delete(prefs);
	}

	// The day's last hunt (day 1 cut to one) won by a heart shot: the win screen gives way to the overall page with the
	// day's total, the hunt number stays, and the page stays up while the kill count still holds.
	[Fact]
	public void LastHuntOfTheDayOpensTheOverallPageWithTheDaysTotal()
	{
		string prefs = Player(5, "i BowHunter_playerID 5", "i BowHunter_TTournamentHuntNum 1"), data = Data(0, t => t["hunts"].AsArray().RemoveAt(1));
		using (Server server = new Server(data))
		{
			Play.InProcess(Shop + Hunt(3) + ";frames 150", "MainMenu", prefs, server.Url);
			HuntTests.ShootAt(HuntTests.Deer()[0], "heart");
			string run = Run("frames 1100;show;prefs");
			int total = Pref(run, "BowHunter_Tournament1ScoreTemp");
			Assert.True(total > 0);
			Assert.Contains("FirstDayScoreTextMesh: " + total + "\nSecondDayScoreTextMesh: 0\nThirdDayScoreTextMesh: 0\nTotalScoreTextMesh: " + total, run);
			Assert.Equal(1, Pref(run, "BowHunter_TTournamentHuntNum"));
			string held = Run("frames 600;where TournamentWinScreen;where OverAllTournamentScorePage");
			Assert.Contains("TournamentWinScreen: inactive", held);
			Assert.Contains("OverAllTournamentScorePage: active", held);
		}
		File.Delete(prefs);
		File.Delete(data);
	}

	// A hunt failed in the same session after the overall page shows the failed screen with the day's board.
	[Fact]
	public void FailedHuntAfterTheOverallPageShowsTheFailedScreen()
	{
		string prefs = Player(5, "i BowHunter_TTournamentHuntNum 1"), data = Data(0, t => t["hunts"].AsArray().RemoveAt(1)), run;
		using (Server server = new Server(data))
			run = Play.Host(Shop + Hunt(3) + ";press EncouragementScreenScript.isLevelUp;press GameManager.isEncouragement;frames 320;where OverAllTournamentScorePage"
				+ ";press TournamentOverAllHunt.isHuntButton;" + Shop + Hunt(3) + Fail + ";where TournamentFailScreen;where OverAllTournamentScorePage;show", "MainMenu", prefs, server.Url);
		Assert.Matches("(?s)OverAllTournamentScorePage: active.*TournamentFailScreen: active.*OverAllTournamentScorePage: inactive", run);
		Assert.Contains("top1PlayerName: hawk--\ntop1PlayerRank: 1\ntop1PlayerScore: 1762", run);
		File.Delete(prefs);
		File.Delete(data);
	}

	// The failed hunt's screen: day multiplier, the day's top five (two real rows padded with three fill-ins and
	// sorted; none on day 3, all five fill-ins), the day's badge in shop and hunt, and the overall page's prizes.
	[Fact]
	public void ResultScreensShowTheDayItsTopFiveAndThePrizes()
	{
		string day1;
		using (Server server = new Server())
			day1 = Play.Host(Shop + ";show" + Hunt(3) + Fail + ";show;press GameManager.showOverAllHuntScorePage;frames 2;show", "MainMenu", Player(5, "i BowHunter_TTournamentHuntNum 1"), server.Url);
		Assert.Matches("(?s)scene: ProShop.*daySprite: sprite 8.*scene: AmericanSouthWestScene.*daySprite: sprite 4", day1);
		Assert.Contains("dayMultiplier: DAY MULTIPLIER : 1X\nTournamentDayMultiplier: (1X)", day1);
		Assert.Matches("top1PlayerName: hawk--\ntop1PlayerRank: 1\ntop1PlayerScore: 1762\ntop2PlayerName: Ridge Runner\ntop2PlayerRank: 2\ntop2PlayerScore: 1650\n"
			+ "top3PlayerName: MaxMike\n.*\ntop3PlayerScore: 1610\ntop4PlayerName: BigGeorge\n.*\ntop4PlayerScore: 1571\ntop5PlayerName: Doe Eyes\n.*\ntop5PlayerScore: 1200", day1);
		Assert.Contains("firstPrizeText: First Prize : $ 500\nsecondPrizeText: Second Prize : $  250\nthirdPrizeText: Third Prize : $ 100\n"
			+ "firstPrizeGoldText: Gold Prize : 300\nsecondPrizeGoldText: Gold Prize : 200\nthirdPrizeGoldText: Gold Prize : 100", day1);

		string data = Data(-2), day3;
		using (Server server = new Server(data))
			day3 = Play.Host(Shop + ";show" + Hunt(4) + Fail + ";show", "MainMenu", Player(5, "i BowHunter_TTournamentHuntNum 1"), server.Url);
		Assert.Contains("daySprite: sprite 10", day3);
		Assert.Contains("scene: AmericanNorthWestScene", day3);
		Assert.Contains("daySprite: sprite 6", day3);
		Assert.Contains("dayMultiplier: DAY MULTIPLIER : 4X\nTournamentDayMultiplier: (4X)", day3);
		Assert.Contains("top1PlayerName: WildBill685\ntop1PlayerRank: 1\ntop1PlayerScore: 6806", day3);
		File.Delete(data);
	}

	// The player's rank (total over the days) and the three day boards, which only these parsers read.
	[Fact]
	public void RankAndDayBoardsReadTheServersStandings()
	{
		string prefs = Player(5, "i BowHunter_TTournamentHuntNum 1", "i BowHunter_playerID 901");
		using (Server server = new Server())
			Play.InProcess(Shop + Hunt(3) + Fail + ";press GameManager.showOverAllHuntScorePage;frames 2;press TournamentLeaderboardParserDay1.startLeaderboardParsingDay1"
				+ ";press TournamentLeaderboardParserDay2.startLeaderboardParsingDay2;press TournamentLeaderboardpaserDay3.startLeaderboardParsingDay3;frames 3", "MainMenu", prefs, server.Url);
		Assert.Equal((1, "Ridge Runner", 4550), (TournamentPlayerRankParser.position, TournamentPlayerRankParser.name, TournamentPlayerRankParser.score));
		Assert.Equal(new[] { "Ridge Runner", "Doe Eyes", null, null, null }, TournamentLeaderboardParserDay1.namesDay1);
		Assert.Equal(new[] { 1650, 1200, 0, 0, 0 }, TournamentLeaderboardParserDay1.scoresDay1);
		Assert.Equal(new[] { 2900, 0, 0, 0, 0 }, TournamentLeaderboardParserDay2.scoresDay2);
		Assert.True(TournamentLeaderboardpaserDay3.parsingCompleteDay3); // no day-3 scores: the error answer
		Assert.Equal(5, TournamentLeaderboardpaserDay3.listCountDay3);
		File.Delete(prefs);
	}

	// Stored day scores are running totals: overall = Day1 + max(0, Day2 - Day1) + max(0, Day3 - Day2), on the failed
	// hunt's screen (after its reveal) and on the overall page with each day's share.
	[Fact]
	public void OverallScoreIsDayOnePlusEachLaterDaysGain()
	{
		using (Server server = new Server())
		{
			string cmd = Shop + Hunt(3) + Fail + ";frames 620;show;press GameManager.showOverAllHuntScorePage;frames 2;show";
			string drop = Play.Host(cmd, "MainMenu", Player(5, "i BowHunter_TTournamentHuntNum 1",
				"i BowHunter_PresentTournamentScoreDay1 300", "i BowHunter_PresentTournamentScoreDay2 200", "i BowHunter_PresentTournamentScoreDay3 450"), server.Url);
			Assert.Contains("playerScore: 550", drop);
			Assert.Contains("FirstDayScoreTextMesh: 300\nSecondDayScoreTextMesh: 0\nThirdDayScoreTextMesh: 250\nTotalScoreTextMesh: 550", drop);
			string rise = Play.Host(cmd, "MainMenu", Player(5, "i BowHunter_TTournamentHuntNum 1",
				"i BowHunter_PresentTournamentScoreDay1 300", "i BowHunter_PresentTournamentScoreDay2 500", "i BowHunter_PresentTournamentScoreDay3 450"), server.Url);
			Assert.Contains("playerScore: 500", rise);
			Assert.Contains("FirstDayScoreTextMesh: 300\nSecondDayScoreTextMesh: 200\nThirdDayScoreTextMesh: 0\nTotalScoreTextMesh: 500", rise);
		}
	}

	// Player 901 came first (data.json's scores): nothing while the tournament runs, 300 gold once it has ended, and only once.
	[Fact]
	public void RewardGoldIsAddedOnceAfterTheTournamentEnds()
	{
		string prefs = Player(5, "i BowHunter_playerID 901"), data = Data(-3);
		using (Server server = new Server())
			Assert.Equal(100, Pref(Play.Host("frames 6;prefs", "MainMenu", prefs, server.Url), "BowHunter_Gold"));
		using (Server server = new Server(data))
		{
			string run = Play.Host("frames 6;prefs", "MainMenu", prefs, server.Url);
			Assert.Equal(400, Pref(run, "BowHunter_Gold"));
			Assert.Contains("BowHunter_TournamentRewarded=YES", run);
			Assert.Equal(400, Pref(Play.Host("frames 6;prefs", "MainMenu", prefs, server.Url), "BowHunter_Gold"));
		}
		File.Delete(prefs);
		File.Delete(data);
	}

	// One hour on per trigger for each day; a day at hour 23 keeps it.
	[Fact]
	public void CheatAdvancesEachDaysHour()
	{
		string prefs = Player(5, "i BowHunter_TournamentDay1Hour 23", "i BowHunter_TournamentDay2Hour 5");
		string run = Play.Host("frames 2;press TournamentCheat.isTournamentCheatActive;press TournamentCheat.isTournamentCheatActive;prefs", "ProShop", prefs);
		Assert.Equal(new[] { 23, 7, 2 }, new[] { Pref(run, "BowHunter_TournamentDay1Hour"), Pref(run, "BowHunter_TournamentDay2Hour"), Pref(run, "BowHunter_TournamentDay3Hour") });
		File.Delete(prefs);
	}
}

