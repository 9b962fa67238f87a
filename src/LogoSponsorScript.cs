// The first scene's controller, from what IntroScreen, TutorialComplete, PlayerCreate and TournamentChecker expect of it.
/*
 * First launch: marks the first play (BowHunter_FirstTimePlayed = 1), which lets IntroScreen run
 * the intro once the version check is done. When the intro ends (movieEnd) the first-run
 * tutorial hunt starts: region 3, progression hunt 0, GamePlayTutorial.FromScene "LogoSponsor".
 * TutorialComplete brings the player back here with movieEnd and fromTutorial set, and then the
 * player is created on the server through PlayerCreate, which stores the id, calls StoreKeys and
 * goes on to the main menu. Later launches, with a player id stored, go to LoadingScene and the
 * main menu, so no second player is created. A launch after a finished tutorial whose player
 * creation failed (id still 0) asks for the player again. Nothing goes on before VersionChecker
 * has answered; with an update available the store page (Storage.APP_UPDATE_URL) opens instead.
 */
using UnityEngine;

public class LogoSponsorScript : MonoBehaviour {
	public static bool movieEnd;
	public static bool fromTutorial;
	/// <summary>
	/// Set by TournamentChecker once it has shown the tournament notice in this run.
	/// </summary>
	public static bool isTournamentNotification;

	private bool leaving;
	private bool returning;

	void Start () {
		leaving = false;
		returning = BowHunterMemory.GetPlayerID() != 0;
		if(returning)
		{
			movieEnd = false;
			fromTutorial = false;
		}
		else if(fromTutorial || PlayerPrefs.GetInt("BowHunter_FirstTimeTutorial") == 1)
		{
			movieEnd = true;
			fromTutorial = true;
		}
		else if(BowHunterMemory.GetFirstTimePlayed() == 0)
		{
			BowHunterMemory.SetFirstTimePlayed(1);
		}
	}

	void Update () {
		if(leaving || !VersionChecker.parsingComplete)
			return;
		if(VersionChecker.updateAvailable)
		{
			leaving = true;
			Application.OpenURL(Storage.APP_UPDATE_URL);
		}
		else if(returning)
		{
			leaving = true;
			LoadingScene.levelName = "MainMenu";
			Application.LoadLevel("LoadingScene");
		}
		if(!movieEnd || leaving)
			return;
		movieEnd = false;
		leaving = true;
		if(fromTutorial)
		{
			fromTutorial = false;
			CreatePlayer();
		}
		else
		{
			StartTutorialHunt();
		}
	}

	void StartTutorialHunt () {
		GamePlayTutorial.FromScene = "LogoSponsor";
		SnapToCenter.currentArea = 3;
		MissionManager.Hunt_type = 1;
		ProShopManager.ProgressionHuntNumberR3 = 0;
		LoadingScene.levelName = "AmericanSouthWestScene";
		Application.LoadLevel("LoadingScene");
	}

	/// <summary>
	/// PlayerCreate sends the request on its next Update and reads the new id from {"data":{"id":n}}.
	/// </summary>
	void CreatePlayer () {
		PlayerCreate.playerCreateUrl = "http://game-api.example/admin/api-player/create?json={\"data\":[{\"name\":\"" + BowHunterMemory.GetPlayerName()
			+ "\",\"email\":\"" + BowHunterMemory.GetPlayerEmail() + "\",\"gender\":\"" + BowHunterMemory.GetPlayerGender()
			+ "\",\"apikey\":\"YOUR_API_KEY\"}]}";
		PlayerCreate.createPlayer = true;
		PlayerCreate.loggingIn = true;
	}

	/// <summary>
	/// Called by PlayerCreate when player creation has finished, failed or timed out: records that
	/// the first run is over (BowHunter_FirstTimePlayed = 2, so the intro does not play again, and
	/// BowHunter_IntroVideoPlayed = 1) and writes PlayerPrefs, with the player id PlayerCreate has
	/// just stored, to disk.
	/// </summary>
	public static void StoreKeys () {
		BowHunterMemory.SetFirstTimePlayed(2);
		BowHunterMemory.SetIntroVideoPlayed(1);
		PlayerPrefs.Save();
	}
}
