/*
 * Runs the tournament results screen shown after a failed hunt. Start clears the shared static
 * flags, picks a time limit for the current tournament day, fills the stat texts, and hides every
 * stat text, particle and button. Update starts ShowDetails once, and that coroutine reveals the
 * stats one per second before showing the buttons. Every frame, Update also saves the equipped
 * arrow's count, acts on any button flag that is set, recomputes the player's total score, and
 * fills up to five leaderboard rows once TournamentLeaderboardParser reports that parsing is
 * complete. The static flags and the parser's results are shared with other scripts, so Start must
 * reset them before Update polls them.
 */
using UnityEngine;
using System.Collections;

public class TournamentLevelFailed : MonoBehaviour 
{
	/// <summary>
	/// Button requests read by Update each frame. When a flag is true, Update clears it first and
	/// then saves battery counters and loads a scene, so the request is handled once rather than on
	/// every following frame. Start resets them because statics keep their values between scene
	/// loads.
	/// </summary>
	public static bool isHuntButton = false;
	public static bool isShareButton = false;
	public static bool isTrophyButton = false;
	public static bool isStartOver = false;
	public static bool showFailedPage = false;
	public static bool showOverAllHuntScorePage = false;

	
	/// <summary>
	/// Stat texts that Start hides and ShowDetails reveals one at a time. tournamentDayText is set
	/// in Start and is never hidden.
	/// </summary>
	public tk2dTextMesh tournamentScore, huntScore, timeUsed, objectiveComplete, validKills, arrowsFired, playerRank, playerName, playerScore, tournamentDayText;
	public tk2dTextMesh heartLungShotText, minArrowText, timeBonusText;
	public tk2dTextMesh leaderboardHeading;
	public tk2dTextMesh dayMultiplier;
	public tk2dTextMesh TournamentDayMultiplier;
	
	/// <summary>
	/// Five leaderboard rows. Update fills them by index 0 to 4 from the parser's names, positions
	/// and scores arrays. A row is written only when listCount reaches it; otherwise it keeps its
	/// scene text.
	/// </summary>
	public tk2dTextMesh top1PlayerName, top1PlayerRank, top1PlayerScore;
	public tk2dTextMesh top2PlayerName, top2PlayerRank, top2PlayerScore;
	public tk2dTextMesh top3PlayerName, top3PlayerRank, top3PlayerScore;
	public tk2dTextMesh top4PlayerName, top4PlayerRank, top4PlayerScore;
	public tk2dTextMesh top5PlayerName, top5PlayerRank, top5PlayerScore;

	/// <summary>
	/// Effects hidden in Start. ShowDetails turns each one on together with a stat text.
	/// </summary>
	public GameObject tournamentScoreParticle, huntScoreParticle, timeUsedParticle, objectiveCompleteParticle, validKillsParticle, arrowsFiredParticle, lungShotParticle, heartShotParticle, timeBonusParticle;
	public GameObject Hunt_Button;
	public GameObject Trophy_Button;
	public GameObject StartOverButton;
	public GameObject ShowOverAllScoreBtn;


	[Header("Tournament Failed Page / Total Score")]
	[Space(3)]
	public GameObject TournamentFailedPage;
	
	/// <summary>
	/// Lets Update start ShowDetails only once. Without this guard, a new reveal coroutine would
	/// start every frame.
	/// </summary>
	bool showingDetails = false;
	int tourneyScore = 0;
	/// <summary>
	/// Time limit string taken from ProgressionHuntManager.LevelTimeLimit. GetRemainingTime reads
	/// it by fixed character positions. It stays null unless one of the three day flags equals
	/// "YES" in Start.
	/// </summary>
	string timeAllowed;
	/// <summary>
	/// Start adds the three stored day scores into this field. Update then overwrites it every
	/// frame with the clamped per-day sum.
	/// </summary>
	int presentScore = 0;

		
	/// <summary>
	/// Start runs before the first Update. Everything Update and ShowDetails rely on is reset or
	/// hidden here: the flags, the guard, the time limit and the hidden widgets.
	/// </summary>
	void Start()
	{
		isHuntButton = false;
		isShareButton = false;
		isTrophyButton = false;
		isStartOver = false;
		showFailedPage = false;
		showOverAllHuntScorePage = false;

		tourneyScore = 0;
		showingDetails = false;

		leaderboardHeading.text = string.Empty;

		
		// Starts the leaderboard fetch. Update waits for
		// TournamentLeaderboardParser.parsingComplete before it reads the results.
		TournamentLeaderboardParser.startLeaderboardParsing = true;
		
		// The day flags are checked in order, and the first "YES" wins. Random.Range with ints
		// excludes its upper bound. Day 1 therefore picks an index from 5 to 14, day 2 from 15 to
		// 22, and day 3 from 23 to 28.
		if (FullTournamentInitializer.isTournamentDay1 == "YES") 
		{
			timeAllowed = ProgressionHuntManager.LevelTimeLimit[Random.Range (5, 15)].Trim ();
		} 
		else if (FullTournamentInitializer.isTournamentDay2 == "YES") 
		{
			timeAllowed = ProgressionHuntManager.LevelTimeLimit[Random.Range (15, 23)].Trim ();
		}
		else if (FullTournamentInitializer.isTournamentDay3 == "YES") 
		{
			timeAllowed = ProgressionHuntManager.LevelTimeLimit[Random.Range (23, 29)].Trim ();
		}
		
		huntScore.text = "0";
		// Must come after timeAllowed is assigned above. GetRemainingTime parses that string, and
		// a null would throw here.
		timeUsed.text = GetRemainingTime();
		objectiveComplete.text = "0";
		validKills.text = GameManager.deerKilled.ToString();
		arrowsFired.text = PlayerControlScript.arrowsFired.ToString();
		
		heartLungShotText.text = "0";
		minArrowText.text = "0";
		timeBonusText.text = "0";
		
		tourneyScore = BowHunterMemory.GetTournament1ScoreTemp ();
		tournamentScore.text = "0";
		
		// The hunt counter is read from BowHunterMemory. The total comes from the matching
		// FullTournamentInitializer day count.
		if (FullTournamentInitializer.isTournamentDay1 == "YES") 
		{
			tournamentDayText.text = "Day 1 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day1HuntNums;
		} 
		else if (FullTournamentInitializer.isTournamentDay2 == "YES") 
		{
			tournamentDayText.text = "Day 2 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day2HuntNums;
		}
		else if (FullTournamentInitializer.isTournamentDay3 == "YES") 
		{
			tournamentDayText.text = "Day 3 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day3HuntNums;
		}
		
		// The heading and multiplier labels follow the same day priority as above. If no day flag
		// is "YES", the heading stays empty.
		if (FullTournamentInitializer.isTournamentDay1 == "YES") 
		{
			leaderboardHeading.text = " 5 HUNTS COMPLETED ";
			dayMultiplier.text = "DAY MULTIPLIER : 1X";
			TournamentDayMultiplier.text = "(1X)";
		}
		else if (FullTournamentInitializer.isTournamentDay2 == "YES") 
		{
			leaderboardHeading.text = " 10 HUNTS COMPLETED ";
			dayMultiplier.text = "DAY MULTIPLIER : 2X";
			TournamentDayMultiplier.text = "(2X)";
		}
		else if (FullTournamentInitializer.isTournamentDay3 == "YES") 
		{
			leaderboardHeading.text = " 15 HUNTS COMPLETED ";
			dayMultiplier.text = "DAY MULTIPLIER : 4X";
			TournamentDayMultiplier.text = "(4X)";
		}
		
		// A freshly created component has presentScore at 0, so this is the plain sum of the three
		// stored day scores. Update replaces it on its first frame.
		presentScore = BowHunterMemory.GetPresentTournamentScoreDay1() + BowHunterMemory.GetPresentTournamentScoreDay2() + BowHunterMemory.GetPresentTournamentScoreDay3() + presentScore;
		
		// Everything is hidden here so that ShowDetails can reveal it in sequence. Widgets left
		// active would appear at once.
		tournamentScore.gameObject.SetActive (false);
		huntScore.gameObject.SetActive (false);
		timeUsed.gameObject.SetActive (false);
		objectiveComplete.gameObject.SetActive (false);
		validKills.gameObject.SetActive (false);
		arrowsFired.gameObject.SetActive (false);
		playerRank.gameObject.SetActive (false);
		playerName.gameObject.SetActive (false);
		playerScore.gameObject.SetActive (false);
		
		heartLungShotText.gameObject.SetActive (false);
		minArrowText.gameObject.SetActive (false);
		timeBonusText.gameObject.SetActive (false);
		
		tournamentScoreParticle.SetActive (false);
		huntScoreParticle.SetActive (false);
		timeUsedParticle.SetActive (false);
		objectiveCompleteParticle.SetActive (false);
		validKillsParticle.SetActive (false);
		arrowsFiredParticle.SetActive (false);
		
		lungShotParticle.SetActive (false);
		heartShotParticle.SetActive (false);
		timeBonusParticle.SetActive (false);		
		
		Hunt_Button.SetActive (false);
		Trophy_Button.SetActive (false);
		StartOverButton.SetActive (false);
		ShowOverAllScoreBtn.SetActive (false);
	}
	
	/// <summary>
	/// Runs every frame. It starts the reveal once, then handles arrow saving, button flags, the
	/// score total and the leaderboard. All of this except the reveal repeats on each frame.
	/// </summary>
	void Update()
	{
		if(!showingDetails)
		{
			showingDetails = true;
			StartCoroutine(ShowDetails());
		}
		
		// Save Updated Arrow Counter to memory.
		switch (ProShopManager.arrowEquipped)
		{
		// The equipped arrow index selects which of the 18 counters receives
		// PlayerControlScript.ArrowCount. Any other value matches no case, and nothing is saved.
		// The counter is rewritten every frame while this screen is open.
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
		
		// Return to the shop. The thermal and range-finder battery counters are stored first, so
		// they carry into the next scene. ProShop is then set as the loading target, and the
		// level-complete and bow-decay flags are set for the shop. Finally LoadingScene is loaded.
		if(isHuntButton)
		{
			isHuntButton = false;
			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            LoadingScene.levelName = "ProShop";
            ProShopManager.fromLevelCompleteScreen = true;
			BowDecay.showBowDecay = true;
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
		}
		
		// Start over follows the shop path, but first records bow decay and resets progress. The
		// hunt number goes back to 1, the temporary score to 0, and the score for
		// TournamentChecker.runOnDay is cleared. A runOnDay outside 1 to 3 clears no day score.
		if(isStartOver)
		{
			isStartOver = false;

			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());
			BowHunterMemory.SetTournamentHuntNum(1);
            BowHunterMemory.SetTournament1ScoreTemp(0);

			if (TournamentChecker.runOnDay == 1) 
			{
				BowHunterMemory.SetTournamentDay1Score(0);
			} 
			else if (TournamentChecker.runOnDay == 2) 
			{
				BowHunterMemory.SetTournamentDay2Score(0);
			} 
			else if(TournamentChecker.runOnDay == 3)
			{
				BowHunterMemory.SetTournamentDay3Score(0);
			}

            BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            LoadingScene.levelName = "ProShop";
			ProShopManager.fromLevelCompleteScreen = true;
			BowDecay.showBowDecay = true;
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
		}
		
		// Goes to the trophy room. It saves bow decay and battery counters the same way as start
		// over, but does not set the shop's level-complete or bow-decay flags.
		if(isTrophyButton)
		{
			isTrophyButton = false;

			BowDecay.SetBowDecayLevelEnd(BowHunterMemory.GetBowEquipped());

			BowHunterMemory.SetThermalTime(PlayerControlScript.thermalBatteryFrameCounter);
            BowHunterMemory.SetThermalTimeElapsed(PlayerControlScript.thermalBatteryCounter);
            BowHunterMemory.SetRangeFinderTime(OpticsScript.opticsBatteryFrameCounter);
            BowHunterMemory.SetRangeFinderTimeElapsed(OpticsScript.opticsBatteryCounter);
            LoadingScene.levelName = "TrophyRoom";
            Resources.UnloadUnusedAssets();
            Application.LoadLevel("LoadingScene");
		}
		
		playerName.text = BowHunterMemory.GetPlayerName();
		// The stored day values are treated as running totals, so each day's share is the
		// difference from the previous day, clamped at 0. Example: with Day1=300, Day2=500 and
		// Day3=450, day2score is 200 and day3score is -50, which becomes 0, so presentScore shows
		// 500.
		int day2score = (BowHunterMemory.GetPresentTournamentScoreDay2() - BowHunterMemory.GetPresentTournamentScoreDay1());
		day2score = day2score >= 0 ? day2score : 0;
		int day3score = (BowHunterMemory.GetPresentTournamentScoreDay3() - BowHunterMemory.GetPresentTournamentScoreDay2());
		day3score = day3score >= 0 ? day3score : 0;
		presentScore = BowHunterMemory.GetPresentTournamentScoreDay1() + day2score + day3score;
		playerScore.text = presentScore.ToString();

		// Nothing is drawn until the parser finishes. listCount decides how many rows are filled:
		// from 1 to 4 fills that many rows, and 5 or more fills five. A count of 0 or below leaves
		// every row as it was.
		if (TournamentLeaderboardParser.parsingComplete == true) 
		{
			// Each filled row falls back to the player's own stored name when the parsed name is
			// null or empty. The rank and score are shown as parsed.
			if (TournamentLeaderboardParser.listCount == 1) 
			{	
				if(TournamentLeaderboardParser.names[0] == null)
				{
					top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[0] != null)
				{
					if(TournamentLeaderboardParser.names[0].ToString() == string.Empty)
					{
						top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top1PlayerName.text = TournamentLeaderboardParser.names[0].ToString();
					}
				}
				
				// The positions and scores arrays are indexed without a length check. They must
				// hold at least as many entries as the rows being filled.
				top1PlayerRank.text = TournamentLeaderboardParser.positions[0].ToString();
				top1PlayerScore.text = TournamentLeaderboardParser.scores[0].ToString();
			}
			else if (TournamentLeaderboardParser.listCount == 2) 
			{
				if(TournamentLeaderboardParser.names[0] == null)
				{
					top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[0] != null)
				{
					if(TournamentLeaderboardParser.names[0].ToString() == string.Empty)
					{
						top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top1PlayerName.text = TournamentLeaderboardParser.names[0].ToString();
					}
				}
				
				top1PlayerRank.text = TournamentLeaderboardParser.positions[0].ToString();
				top1PlayerScore.text = TournamentLeaderboardParser.scores[0].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[1] == null)
				{
					top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[1] != null)
				{
					if(TournamentLeaderboardParser.names[1].ToString() == string.Empty)
					{
						top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top2PlayerName.text = TournamentLeaderboardParser.names[1].ToString();
					}
				}
				
				top2PlayerRank.text = TournamentLeaderboardParser.positions[1].ToString();
				top2PlayerScore.text = TournamentLeaderboardParser.scores[1].ToString();
			}
			else if (TournamentLeaderboardParser.listCount == 3) 
			{
				if(TournamentLeaderboardParser.names[0] == null)
				{
					top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[0] != null)
				{
					if(TournamentLeaderboardParser.names[0].ToString() == string.Empty)
					{
						top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top1PlayerName.text = TournamentLeaderboardParser.names[0].ToString();
					}
				}
				
				top1PlayerRank.text = TournamentLeaderboardParser.positions[0].ToString();
				top1PlayerScore.text = TournamentLeaderboardParser.scores[0].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[1] == null)
				{
					top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[1] != null)
				{
					if(TournamentLeaderboardParser.names[1].ToString() == string.Empty)
					{
						top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top2PlayerName.text = TournamentLeaderboardParser.names[1].ToString();
					}
				}
				
				top2PlayerRank.text = TournamentLeaderboardParser.positions[1].ToString();
				top2PlayerScore.text = TournamentLeaderboardParser.scores[1].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[2] == null)
				{
					top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[2] != null)
				{
					if(TournamentLeaderboardParser.names[2].ToString() == string.Empty)
					{
						top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top3PlayerName.text = TournamentLeaderboardParser.names[2].ToString();
					}
				}
				
				top3PlayerRank.text = TournamentLeaderboardParser.positions[2].ToString();
				top3PlayerScore.text = TournamentLeaderboardParser.scores[2].ToString();
			}
			else if (TournamentLeaderboardParser.listCount == 4) 
			{
				if(TournamentLeaderboardParser.names[0] == null)
				{
					top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[0] != null)
				{
					if(TournamentLeaderboardParser.names[0].ToString() == string.Empty)
					{
						top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top1PlayerName.text = TournamentLeaderboardParser.names[0].ToString();
					}
				}
				
				top1PlayerRank.text = TournamentLeaderboardParser.positions[0].ToString();
				top1PlayerScore.text = TournamentLeaderboardParser.scores[0].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[1] == null)
				{
					top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[1] != null)
				{
					if(TournamentLeaderboardParser.names[1].ToString() == string.Empty)
					{
						top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top2PlayerName.text = TournamentLeaderboardParser.names[1].ToString();
					}
				}
				
				top2PlayerRank.text = TournamentLeaderboardParser.positions[1].ToString();
				top2PlayerScore.text = TournamentLeaderboardParser.scores[1].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[2] == null)
				{
					top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[2] != null)
				{
					if(TournamentLeaderboardParser.names[2].ToString() == string.Empty)
					{
						top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top3PlayerName.text = TournamentLeaderboardParser.names[2].ToString();
					}
				}
				
				top3PlayerRank.text = TournamentLeaderboardParser.positions[2].ToString();
				top3PlayerScore.text = TournamentLeaderboardParser.scores[2].ToString();

				
				
				if(TournamentLeaderboardParser.names[3] == null)
				{
					top4PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[3] != null)
				{
					if(TournamentLeaderboardParser.names[3].ToString() == null || TournamentLeaderboardParser.names[3].ToString() == string.Empty)
					{
						top4PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top4PlayerName.text = TournamentLeaderboardParser.names[3].ToString();
					}
				}
				
				top4PlayerRank.text = TournamentLeaderboardParser.positions[3].ToString();
				top4PlayerScore.text = TournamentLeaderboardParser.scores[3].ToString();
			}
			else if (TournamentLeaderboardParser.listCount >= 5) 
			{
				if(TournamentLeaderboardParser.names[0] == null)
				{
					top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[0] != null)
				{
					if(TournamentLeaderboardParser.names[0].ToString() == string.Empty)
					{
						top1PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top1PlayerName.text = TournamentLeaderboardParser.names[0].ToString();
					}
				}
				
				top1PlayerRank.text = TournamentLeaderboardParser.positions[0].ToString();
				top1PlayerScore.text = TournamentLeaderboardParser.scores[0].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[1] == null)
				{
					top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[1] != null)
				{
					if(TournamentLeaderboardParser.names[1].ToString() == string.Empty)
					{
						top2PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top2PlayerName.text = TournamentLeaderboardParser.names[1].ToString();
					}
				}
				
				top2PlayerRank.text = TournamentLeaderboardParser.positions[1].ToString();
				top2PlayerScore.text = TournamentLeaderboardParser.scores[1].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[2] == null)
				{
					top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[2] != null)
				{
					if(TournamentLeaderboardParser.names[2].ToString() == string.Empty)
					{
						top3PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top3PlayerName.text = TournamentLeaderboardParser.names[2].ToString();
					}
				}
				
				top3PlayerRank.text = TournamentLeaderboardParser.positions[2].ToString();
				top3PlayerScore.text = TournamentLeaderboardParser.scores[2].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[3] == null)
				{
					top4PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[3] != null)
				{
					if(TournamentLeaderboardParser.names[3].ToString() == string.Empty)
					{
						top4PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top4PlayerName.text = TournamentLeaderboardParser.names[3].ToString();
					}
				}
				
				top4PlayerRank.text = TournamentLeaderboardParser.positions[3].ToString();
				top4PlayerScore.text = TournamentLeaderboardParser.scores[3].ToString();
				
				
				
				if(TournamentLeaderboardParser.names[4] == null)
				{
					top5PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
				}
				
				if(TournamentLeaderboardParser.names[4] != null)
				{
					if(TournamentLeaderboardParser.names[4].ToString() == string.Empty)
					{
						top5PlayerName.text = BowHunterMemory.GetPlayerName().ToString();
					}
					else
					{
						top5PlayerName.text = TournamentLeaderboardParser.names[4].ToString();
					}
				}
				
				top5PlayerRank.text = TournamentLeaderboardParser.positions[4].ToString();
				top5PlayerScore.text = TournamentLeaderboardParser.scores[4].ToString();
			}
		}
	}
		
	/// <summary>
	/// Computes the time left as mm:ss. timeAllowed is read as a single minute digit at index 0 and
	/// two second digits at indices 2 and 3, so a limit needing two minute digits would be misread.
	/// Example: with "4:30" and missionTime 100, the limit is 270, the total is 170, and the result
	/// is "02:50".
	/// </summary>
	string GetRemainingTime()
	{
		int min = int.Parse(timeAllowed.Substring(0, 1));
        int sec = int.Parse(timeAllowed.Substring(2, 2));
        int tme = (min * 60) + sec;
        int total = tme - MissionControl.missionTime;
        // Dividing by 60f keeps the floor correct for negative totals. Example: a total of -30
        // gives minutes -1 and seconds 30, which formats as "-01:30".
        int minutes = Mathf.FloorToInt(total / 60f);
        int seconds = Mathf.FloorToInt(total - (minutes * 60));
        
        string remainingTime = string.Format("{0:00}:{1:00}", minutes, seconds);
       
		remainingTime = remainingTime.Replace("{", string.Empty);
		remainingTime = remainingTime.Replace("}", string.Empty);
		
		return remainingTime;
	}
	
	/// <summary>
	/// Reveals the hidden stats in a fixed order, one second apart, using WaitForSeconds on scaled
	/// time. Time used appears at 1 s, and the player name and score at 10 s.
	/// </summary>
	IEnumerator ShowDetails()
	{
		yield return new WaitForSeconds(1);		
		
		timeUsed.gameObject.SetActive (true);
		timeUsedParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		arrowsFiredParticle.SetActive (true);
		arrowsFired.gameObject.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		validKills.gameObject.SetActive (true);
		validKillsParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		objectiveComplete.gameObject.SetActive (true);
		objectiveCompleteParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		heartLungShotText.gameObject.SetActive (true);
		lungShotParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		minArrowText.gameObject.SetActive (true);
		heartShotParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		timeBonusText.gameObject.SetActive (true);
		timeBonusParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		huntScore.gameObject.SetActive (true);
		huntScoreParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		tournamentScore.gameObject.SetActive (true);
		tournamentScoreParticle.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		playerName.gameObject.SetActive (true);
		playerScore.gameObject.SetActive (true);
		
		yield return new WaitForSeconds(1);
		
		// The four buttons appear last, about 11 seconds after the coroutine starts. Until then
		// they stay inactive from Start.
		Hunt_Button.SetActive (true);
		Trophy_Button.SetActive (true);
		StartOverButton.SetActive (true);
		ShowOverAllScoreBtn.SetActive (true);
	}
}
