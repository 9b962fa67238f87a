using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using StandIn;
using UnityEngine;
using Xunit;

// From the first scene to the main menu (logo page, version check, intro, tutorial hunt, new
// player), the second launch, and the main menu's options, camera swing, credits and tournament notice.
public class MenuTests
{
	static GameObject Named(string name)
	{
		foreach (GameObject go in Engine.AllObjects()) if (go.name == name) return go;
		return null;
	}

	[Fact]
	public void FirstLaunchPlaysTheIntroAndTheTutorialHuntThenCreatesThePlayerAndOpensTheMainMenu()
	{
		string run;
		using (Server server = new Server())
			run = Play.Host("frames 5;show;frames 10;show;frames 60;show;frames 125;show;frames 100;show"
				+ ";press GameManager.isSceneStart false;press PlayerControlScript.arrowsFired 3;frames 2;press TutorialComplete.isStartHunting;frames 10;show;prefs",
				null, null, server.Url);
		string[] shows = Regex.Split(run, "^scene: ", RegexOptions.Multiline);
		for (int i = 1; i <= 4; i++)
		{
			Assert.StartsWith("Logo&SponsorPage", shows[i]);
			Assert.Equal(new[] { "Screen" + i }, Regex.Matches(shows[i], "^Screen\\d", RegexOptions.Multiline).Select(m => m.Value));
		}
		Assert.StartsWith("AmericanSouthWestScene", shows[5]);
		Assert.Contains("HuntingObjText: Kill a deer", shows[5]);
		Assert.StartsWith("MainMenu", shows[6]);
		foreach (string pref in new[] { "BowHunter_playerID=1", "BowHunter_FirstTimePlayed=2", "BowHunter_IntroVideoPlayed=1", "BowHunter_FirstTimeTutorial=1" })
			Assert.Contains(pref, shows[6]);
	}

	// After a tutorial whose player creation the server refused, the next launch asks again; the launch after goes
	// straight to the main menu with the same player.
	[Fact]
	public void LaterLaunchesCreateTheMissingPlayerOnceAndThenKeepIt()
	{
		string prefs = Play.Prefs("i BowHunter_FirstTimePlayed 2", "i BowHunter_FirstTimeTutorial 1");
		using (Server server = new Server())
		{
			string retry = Play.Host("frames 10;show;prefs", null, prefs, server.Url);
			Assert.Contains("scene: MainMenu", retry);
			Assert.Contains("BowHunter_playerID=1", retry);
			string again = Play.Host("frames 10;show;prefs", null, prefs, server.Url);
			Assert.Contains("scene: MainMenu", again);
			Assert.Contains("BowHunter_playerID=1", again); // a second creation would have got id 2
			Assert.DoesNotContain("Screen1", again);
		}
		File.Delete(prefs);
	}

	[Fact]
	public void AlertOptionSwitchesItsSpriteAndMusicOptionSetsTheShopsVolume()
	{
		string run = Play.InProcess("frames 2;press OptionManager.alert;show;press OptionManager.alert false;show;press OptionManager.music;load ProShop;frames 1", "MainMenu");
		Assert.Matches("(?s)Alert_Button: sprite 3.*Alert_Button: sprite 1", run);
		Assert.Equal(1f, Named("SoundCamera").GetComponent<AudioSource>().volume);
		Play.InProcess("frames 2;press OptionManager.music false;load ProShop;frames 1", "MainMenu");
		Assert.Equal(0f, Named("SoundCamera").GetComponent<AudioSource>().volume);
	}

	[Fact]
	public void MenuCameraSwingsBetweenItsAnglesAndCreditsScrollUpUntilReset()
	{
		Play.InProcess("frames 1", "MainMenu");
		Transform cam = Named("MainMenuMoveScript").transform, credits = Named("AutoScroll").transform;
		List<float> yaws = new List<float>();
		for (int i = 0; i < 26; i++)
		{
			HostCommands.Run("frames 30");
			Assert.Equal(7f, cam.rotation.eulerAngles.x, 2);
			yaws.Add(cam.rotation.eulerAngles.y);
		}
		Assert.All(yaws, y => Assert.InRange(y, 207.9f, 268.1f));
		Assert.True(yaws.Max() > 263f && yaws.Min() < 213f);

		Assert.InRange(credits.localPosition.y, 0.65f, 0.66f); // scrolled up 0.01 a frame and stopped once at 0.65
		HostCommands.Run("press AutoScroll.isCreditClicked");
		Assert.Equal(new Vector3(1.047651f, 0.01f, -0.1f), credits.localPosition); // back at the start, one step up
	}

	// Once per run when the server has a live tournament (the notice waits 3 s for the tournament's days); none when
	// the server answers with an error.
	[Fact]
	public void TournamentNoticeShowsTheLiveDaysRegionOncePerRun()
	{
		const string Notice = "TournamentTextMesh: Tournament Hunt open in Region-3 Whitetail Woods";
		using (Server server = new Server())
		{
			string run = Play.Host("frames 170;show;frames 20;show;press TournamentChecker.closeTournamentNotifier;show;load MainMenu;frames 200;show", "MainMenu", null, server.Url);
			string[] shows = Regex.Split(run, "^scene: ", RegexOptions.Multiline);
			Assert.DoesNotContain("Tournament Hunt", shows[1]);
			Assert.Contains(Notice, shows[2]);
			Assert.DoesNotContain("Tournament Hunt", shows[3]);
			Assert.DoesNotContain("Tournament Hunt", shows[4]);
		}
		string data = Play.ServerData(d => d["tournament"]["start_day_offset"] = 5);
		using (Server server = new Server(data))
			Assert.DoesNotContain("Tournament Hunt", Play.Host("frames 200;show", "MainMenu", null, server.Url));
		File.Delete(data);
	}
}
