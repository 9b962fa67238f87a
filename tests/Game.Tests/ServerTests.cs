using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// The jobs that run through the game's server stand-in: version check, connectivity, profile (MenuTests creates the player).
public class ServerTests
{
	[Fact]
	public void VersionCheckWithNoUpdateLetsTheIntroRun()
	{
		using (Server server = new Server())
			Assert.Contains("scene: AmericanSouthWestScene", Play.InProcess("frames 300;show", null, null, server.Url));
		Assert.True(VersionChecker.parsingComplete);
		Assert.False(VersionChecker.updateAvailable);
	}

	// With no server the version check gets an empty reply: the start goes on as with no update.
	[Fact]
	public void AnUnreachableServerAtStartStillLetsTheIntroRun()
	{
		Assert.Contains("scene: AmericanSouthWestScene", Play.InProcess("frames 300;show"));
		Assert.True(VersionChecker.parsingComplete);
	}

	// With an update available the first scene opens the store page and goes on to neither the tutorial
	// hunt nor the main menu, for a new player and for a returning one.
	[Fact]
	public void AnAvailableUpdateOpensTheStorePageInsteadOfGoingOn()
	{
		// The server's current version (1.4) is above the game's (1.3).
		string data = Play.ServerData(d => d["version"]["current"] = "1.4"), returning = Play.Prefs("i BowHunter_playerID 4");
		using (Server server = new Server(data))
			foreach (string prefs in new[] { null, returning })
			{
				string run = Play.Host("frames 300;show", null, prefs, server.Url);
				Assert.Contains("OpenURL: https://store.example/apps/bowhunter", run);
				Assert.Contains("scene: Logo&SponsorPage", run);
			}
		File.Delete(data);
		File.Delete(returning);
	}

	[Fact]
	public void ConnectedOnWebIsTrueOnlyWhileTheServerAnswers()
	{
		using (Server server = new Server())
			Play.InProcess("frames 2", null, null, server.Url);
		Assert.True(CheckInternetConnection.connectedOnWeb);
		Play.InProcess("frames 2");
		Assert.False(CheckInternetConnection.connectedOnWeb);
	}

	// A saved player (one the server knows): the shop's update reaches the server and the main menu's profile read shows it.
	[Fact]
	public void ProfileShowsTheShopsUpdate()
	{
		using (Server server = new Server())
			Play.InProcess("frames 5;press LoadingScene.levelName MainMenu;load LoadingScene;frames 5", "ProShop", Play.Prefs("i BowHunter_playerID 901"), server.Url);
		Assert.Equal(901, PlayerJsonParser.id);
		Assert.Equal(500, PlayerJsonParser.totalNormalCurrency);
		Assert.Equal(200, PlayerJsonParser.totalPremiumCurrency);
	}

	// The registration's calls, made before the tutorial ends, reach the player's creation and dress the shop's female model, whose outfit is saved.
	[Fact]
	public void RegisteredNameAndGenderAreSentOnCreationAndTheShopShowsTheFemaleHunter()
	{
		using (Server server = new Server())
		{
			string run = Play.Host("frames 300;call BowHunterMemory.SetPlayerGender 2;call BowHunterMemory.SetPlayerName Ann;call BowHunterMemory.GetPlayerName"
				+ ";press GameManager.isSceneStart false;press GameManager.isLevelUp;frames 2;press TutorialComplete.isStartHunting;frames 10"
				+ ";press LoadingScene.levelName ProShop;load LoadingScene;frames 3;show", null, null, server.Url);
			Assert.Contains("\nAnn\n", run);
			Assert.Contains("\"name\":\"Ann\",\"email\":\"\",\"gender\":\"2\"", server.WaitFor("api-player/create"));
			Assert.Contains("F_Shirt: texture F_Shirt_texture1", run);
		}
	}
}
