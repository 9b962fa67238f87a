using UnityEngine;
using System.Collections;

/// <summary>
/// Results screen for a won tournament hunt. Start reckons the hunt's score, adds it to the stored
/// running totals, posts the day's score and moves the day's hunt number on. Update shows the
/// day's leaderboard and handles the three exit buttons. After the day's last hunt the overall
/// score page opens once the reveal is over.
/// </summary>
public class TournamentLevelWin : MonoBehaviour 
{
	// The exit buttons set these; Update clears each one as it acts on it.
	public static bool isHuntButton = false;
	public static bool isTrophyButton = false;
	public static bool isStartOver = false;

	public tk2dTextMesh tournamentDayScore, huntScore, validKills, arrowsFired, playerName, tournamentDayText;
	public tk2dTextMesh dayMultiplier;
	public tk2dTextMesh[] topPlayerNames, topPlayerRanks, topPlayerScores;

	public GameObject Hunt_Button;
	public GameObject Trophy_Button;
	public GameObject StartOverButton;

	bool showingDetails = false;
	bool lastHuntOfDay = false;

	void Start()
	{
		isHuntButton = false;
		isTrophyButton = false;
		isStartOver = false;
		showingDetails = false;

		// Each day has a fixed multiplier, as the failed hunt's screen shows it: Day 1 is 1X, Day 2
		// is 2X and Day 3 is 4X.
		int day = 0, multiplier = 0, huntNums = 0;
		if (FullTournamentInitializer.isTournamentDay1 == "YES") 
		{
			day = 1; multiplier = 1; huntNums = FullTournamentInitializer.day1HuntNums;
		} 
		else if (FullTournamentInitializer.isTournamentDay2 == "YES") 
		{
			day = 2; multiplier = 2; huntNums = FullTournamentInitializer.day2HuntNums;
		}
		else if (FullTournamentInitializer.isTournamentDay3 == "YES") 
		{
			day = 3; multiplier = 4; huntNums = FullTournamentInitializer.day3HuntNums;
		}

		// A won hunt scores as LevelWin reckons it: objective, heart and lung shots, and the time
		// bonus, which comes to the seconds left divided by 3 and then by 2.
		int score = (MissionControl.objectiveVal + MissionControl.heartShotVal + MissionControl.lungShotVal + MissionControl.currentTime / 3 / 2) * multiplier;

		// The day's score and the temporary tournament score add up the wins. The present scores
		// are running totals by day: a day's is the day before's plus this day's score.
		BowHunterMemory.SetTournament1ScoreTemp(BowHunterMemory.GetTournament1ScoreTemp() + score);
		int dayScore = score;
		if (day == 1) 
		{
			dayScore += BowHunterMemory.GetTournamentDay1Score();
			BowHunterMemory.SetPresentTournamentScoreDay1(dayScore);
		} 
		else if (day == 2) 
		{
			dayScore += BowHunterMemory.GetTournamentDay2Score();
			BowHunterMemory.SetPresentTournamentScoreDay2(BowHunterMemory.GetPresentTournamentScoreDay1() + dayScore);
		}
		else if (day == 3) 
		{
			dayScore += BowHunterMemory.GetTournamentDay3Score();
			BowHunterMemory.SetPresentTournamentScoreDay3(BowHunterMemory.GetPresentTournamentScoreDay2() + dayScore);
		}
		SetDayScore(day, dayScore);

		// TournamentScorePost sends this on its next Update and then starts the day's leaderboard.
		TournamentScorePost.tournamentScorePostUrl = "http://scores.example/admin/api-tournament/score?json={\"id\":\"" + BowHunterMemory.GetPlayerID()
			+ "\",\"tournament_id\":\"" + TournamentChecker.tournamentID + "\",\"day\":\"" + day + "\",\"score\":\"" + dayScore + "\"}";
		TournamentScorePost.postTournamentScore = true;

		tournamentDayText.text = "Day " + day + " Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + huntNums;

		// The next hunt of the day is the next number. The day's last hunt keeps its number, and
		// the overall page's Start Over puts it back to 1.
		lastHuntOfDay = BowHunterMemory.GetTournamentHuntNum() >= huntNums;
		if (!lastHuntOfDay) 
		{
			BowHunterMemory.SetTournamentHuntNum(BowHunterMemory.GetTournamentHuntNum() + 1);
		}

		dayMultiplier.text = "DAY MULTIPLIER : " + multiplier + "X";
		huntScore.text = score.ToString();
		tournamentDayScore.text = dayScore.ToString();
		validKills.text = GameManager.deerKilled.ToString();
		arrowsFired.text = PlayerControlScript.arrowsFired.ToString();
		playerName.text = BowHunterMemory.GetPlayerName();

		huntScore.gameObject.SetActive (false);
		tournamentDayScore.gameObject.SetActive (false);
		Hunt_Button.SetActive (false);
		Trophy_Button.SetActive (false);
		StartOverButton.SetActive (false);
	}

	void Update()
	{
		if(!showingDetails)
		{
			showingDetails = true;
			StartCoroutine(ShowDetails());
		}

		if(isHuntButton)
		{
			isHuntButton = false;
			Leave("ProShop");
		}

		// Start Over restarts the tournament day, as on the failed hunt's screen.
		if(isStartOver)
		{
			isStartOver = false;
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			BowHunterMemory.SetTournamentHuntNum(1);
			BowHunterMemory.SetTournament1ScoreTemp(0);
			SetDayScore(TournamentChecker.runOnDay, 0);
			Leave("ProShop");
		}

		if(isTrophyButton)
		{
			isTrophyButton = false;
			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			Leave("TrophyRoom");
		}

		// The day's leaderboard, once the parse the score post started is done.
		if (TournamentLeaderboardParser.parsingComplete == true) 
		{
			for (int i = 0; i < TournamentLeaderboardParser.listCount && i < 5; i++) 
			{
				topPlayerNames[i].text = TournamentLeaderboardParser.names[i];
				topPlayerRanks[i].text = TournamentLeaderboardParser.positions[i].ToString();
				topPlayerScores[i].text = TournamentLeaderboardParser.scores[i].ToString();
			}
		}
	}

	/// <summary>
	/// Stores the score of the given tournament day; a day outside 1 to 3 stores nothing.
	/// </summary>
	void SetDayScore(int day, int dayScore)
	{
		if (day == 1) 
		{
			BowHunterMemory.SetTournamentDay1Score(dayScore);
		} 
		else if (day == 2) 
		{
			BowHunterMemory.SetTournamentDay2Score(dayScore);
		} 
		else if (day == 3)
		{
			BowHunterMemory.SetTournamentDay3Score(dayScore);
		}
	}

	/// <summary>
	/// Saves the battery counters and leaves through the loading scene; the shop is told it comes
	/// from a results screen.
	/// </summary>
	void Leave(string levelName)
	{
		BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
		BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
		BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
		BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
		LoadingScene.levelName = levelName;
		if (levelName == "ProShop") 
		{
			ProShopManager.fromLevelCompleteScreen = true;
			BowDecay.showBowDecay = true;
		}
		Resources.UnloadUnusedAssets();
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// Reveals the scores one second apart, then the exit buttons; after the day's last hunt it
	/// opens the overall score page instead, through GameManager's tournament-failed state as the
	/// failed hunt's screen does.
	/// </summary>
	IEnumerator ShowDetails()
	{
		yield return new WaitForSeconds(1);
		huntScore.gameObject.SetActive (true);
		yield return new WaitForSeconds(1);
		tournamentDayScore.gameObject.SetActive (true);
		yield return new WaitForSeconds(1);

		if (lastHuntOfDay) 
		{
			GameManager.isTournamentWin = false;
			GameManager.isTournamentFailed = true;
			GameManager.showOverAllHuntScorePage = true;
		} 
		else 
		{
			Hunt_Button.SetActive (true);
			Trophy_Button.SetActive (true);
			StartOverButton.SetActive (true);
		}
	}
}
