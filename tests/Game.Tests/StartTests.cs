/*
 * Runs scripted command strings through Play.Host and checks its printed output (scene names,
 * sprites, transforms, saved prefs) for the menu's start button, scene changes through
 * LoadingScene, the menu camera's turn, the shop's upgrade prompt and the save made on quitting a
 * hunt.
 */
using System.IO;
using Xunit;

// The start, scene changes through LoadingScene, the GUITexture start path.
public class StartTests
{
	[Fact]
	public void LoadingSceneBuildsTheNamedSceneOrTheAreasHunt()
	{
		string shop = Play.Host("press LoadingScene.levelName ProShop;load LoadingScene;show;frames 3;show", "MainMenu");
		// The loading screen's background may be sprite 3, 4 or 5, so the pattern accepts any of
		// them.
		Assert.Matches("scene: LoadingScene\\s+Background: sprite [345]", shop);
		Assert.Contains("scene: ProShop", shop);
		// For a Hunt the area picks the scene: area 3 builds AmericanSouthWestScene and area 4
		// builds AmericanNorthWestScene.
		Assert.Contains("scene: AmericanSouthWestScene", Play.Host("press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 3;load LoadingScene;frames 3;show", "MainMenu"));
		Assert.Contains("scene: AmericanNorthWestScene", Play.Host("press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 4;load LoadingScene;frames 3;show", "MainMenu"));
	}

	[Fact]
	public void StartButtonLoadsStartSceneThenPreloaderLoadsLevelOne()
	{
		string run = Play.Host("frames 1;tap startButton;frames 20;show;frames 30;show;frames 40;show", "MainMenu");
		// (?s) lets .* cross lines, so the three snapshots must show MainMenu, then StartScene,
		// then MainMenu again, in that order.
		Assert.Matches("(?s)scene: MainMenu.*scene: StartScene.*scene: MainMenu", run);
		// A click at (5, 5) misses the start button, so the menu must stay for all 60 frames.
		string miss = Play.Host("frames 1;click 5 5;frames 60;show", "MainMenu");
		Assert.Contains("scene: MainMenu", miss);
		Assert.DoesNotContain("StartScene", miss);
	}

	// The first frame (1/60 s) runs no physics step (0.02 s).
	[Fact]
	public void StartButtonTappedOnAFrameWithoutAPhysicsStepStillStarts()
	{
		Assert.Contains("scene: StartScene", Play.Host("tap startButton;frames 50;show", "MainMenu"));
	}

	[Fact]
	public void WhereShowsTheMenuCamerasTurnAndWhetherAShopPageIsOpen()
	{
		string menu = Play.Host("frames 30;where MainMenuMoveScript;frames 60;where MainMenuMoveScript", "MainMenu");
		// Sixty frames apart, the yaw goes from 213 to 223 while position and scale stay the same.
		Assert.Contains("MainMenuMoveScript: active position (0.0, 0.0, 0.0) rotation (7.0, 213.0, 0.0) scale (1.0, 1.0, 1.0)\n"
			+ "MainMenuMoveScript: active position (0.0, 0.0, 0.0) rotation (7.0, 223.0, 0.0) scale (1.0, 1.0, 1.0)\n", menu);
		string shop = Play.Host("frames 2;where UpgradePrompt;press ProShopManager.RecomendedGearNotSelectedOnce;press ProShopManager.isLevelSelection;frames 3;where UpgradePrompt",
			"ProShop", Play.Prefs("i BowHunter_ProgressionHuntNumberR3 5"));
		Assert.Matches("UpgradePrompt: inactive .*\nUpgradePrompt: active ", shop);
	}

	// The player's quit in a hunt with energy below 10 saves the end time the next start refills from.
	[Fact]
	public void QuittingInAHuntWithEnergyBelowTenSavesTheEndTime()
	{
		string prefs = Play.Prefs("i BowHunter_ProgressionHuntNumberR3 5", "i BowHunter_EnergyLevel 4");
		Play.Host("frames 2;press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 3;load LoadingScene;frames 3", "ProShop", prefs);
		// Prefs are saved as tab-separated type, key and value lines, and the end time is a string
		// holding a possibly negative integer.
		Assert.Matches("s\tBowHunter_PrevTime\t-?\\d+\n", File.ReadAllText(prefs));
		File.Delete(prefs);
	}
}
