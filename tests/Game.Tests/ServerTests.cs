using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// Issue 6: the jobs that run through the game's server stand-in: version check, connectivity, profile (MenuTests creates the player).
public class ServerTests
{
	[Fact]
	public void VersionCheckLetsTheIntroRunUnlessTheAnswerSaysSuccess()
	{
		using (Server server = new Server())
			Assert.Contains("scene: AmericanSouthWestScene", Play.InProcess("frames 300;show", null, null, server.Url));
		Assert.True(VersionChecker.parsingComplete);
		Assert.False(VersionChecker.updateAvailable);

		string data = Path.Combine(Path.GetTempPath(), "data-" + Guid.NewGuid().ToString("N") + ".json");
		File.WriteAllText(data, File.ReadAllText(Path.Combine(Play.Root, "stubs/GameServer/data.json")).Replace("\"current\": \"1.3\"", "\"current\": \"1.4\""));
		using (Server server = new Server(data))
			Assert.Contains("scene: Logo&SponsorPage", Play.InProcess("frames 300;show", null, null, server.Url));
		Assert.True(VersionChecker.updateAvailable);
		Assert.Equal("https://store.example/apps/bowhunter", Storage.APP_UPDATE_URL);
		File.Delete(data);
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
			Play.InProcess("frames 5;press LoadingScene.levelName MainMenu;load LoadingScene;frames 5", "ProShop", Play.Prefs("i\tBowHunter_playerID\t901"), server.Url);
		Assert.Equal(901, PlayerJsonParser.id);
		Assert.Equal(500, PlayerJsonParser.totalNormalCurrency);
		Assert.Equal(200, PlayerJsonParser.totalPremiumCurrency);
	}
}

