using Xunit;

// Issue 2: the start, scene changes through LoadingScene, the GUITexture start path.
public class StartTests
{
	[Fact]
	public void LoadingSceneBuildsTheNamedSceneOrTheAreasHunt()
	{
		string shop = Play.Host("press LoadingScene.levelName ProShop;load LoadingScene;show;frames 3;show", "MainMenu");
		Assert.Matches("scene: LoadingScene\\s+Background: sprite [345]", shop);
		Assert.Contains("scene: ProShop", shop);
		Assert.Contains("scene: AmericanSouthWestScene", Play.Host("press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 3;load LoadingScene;frames 3;show", "MainMenu"));
		Assert.Contains("scene: AmericanNorthWestScene", Play.Host("press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 4;load LoadingScene;frames 3;show", "MainMenu"));
	}

	[Fact]
	public void StartButtonLoadsStartSceneThenPreloaderLoadsLevelOne()
	{
		string run = Play.Host("frames 1;tap startButton;frames 20;show;frames 30;show;frames 40;show", "MainMenu");
		Assert.Matches("(?s)scene: MainMenu.*scene: StartScene.*scene: MainMenu", run);
		string miss = Play.Host("frames 1;click 5 5;frames 60;show", "MainMenu");
		Assert.Contains("scene: MainMenu", miss);
		Assert.DoesNotContain("StartScene", miss);
	}
}
