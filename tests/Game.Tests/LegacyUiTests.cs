/*
 * Checks the old GUITexture screens and helpers one scene at a time. Most tests start the host
 * inside this process with Play.InProcess and read a component's fields through On<T>. The rest
 * run a separate host with Play.Host and match the texture or sprite names that its show command
 * prints. Each InProcess call resets the statics and starts the scene again, so two calls in one
 * test are two runs that each count from frame zero, not one run continued.
 */
using UnityEngine;
using Xunit;

// The old GUITexture screens and helpers, each run from its scene's start.
public class LegacyUiTests
{
	const string Hunt = "AmericanSouthWestScene";

	/// <summary>
	/// If GameObject.Find returns null, GetComponent throws here and the test fails before any
	/// assertion runs.
	/// </summary>
	static T On<T>(string name) where T : Component { return GameObject.Find(name).GetComponent<T>(); }

	[Fact]
	public void UiAndUi1PlaceTheirTextureByScreenPercentFromTheirAnchor()
	{
		Play.InProcess("frames 2", "MainMenu");
		Assert.Equal(new Rect(-320f, -72f, 200f, 100f), On<GUITexture>("UI").pixelInset);  // right/bottom anchors count back
		Assert.Equal(new Rect(640f, 144f, 200f, 100f), On<GUITexture>("UI1").pixelInset);
	}

	[Fact]
	public void GuiTextureAnimGrowsItsTextureFromNothingToItsInset()
	{
		Play.InProcess("frames 3", "MainMenu");
		Rect early = On<GUITexture>("GUITextureAnim").pixelInset;
		Assert.True(early.width > 0f && early.width < 100f, early.ToString());
		Assert.False(On<GUITextureAnim>("GUITextureAnim").animationComplete);
		// This is a fresh run of 20 frames from the scene's start, not 20 more frames after the 3
		// above.
		Play.InProcess("frames 20", "MainMenu");
		Assert.Equal(new Rect(10f, 20f, 100f, 50f), On<GUITexture>("GUITextureAnim").pixelInset);
		Assert.True(On<GUITextureAnim>("GUITextureAnim").animationComplete);
	}

	[Fact]
	public void GuiParticlePlaysItsTexturesOnceAndHeadingScriptShowsItsArt()
	{
		string run = Play.Host("frames 2;show;frames 40;show", "MainMenu");
		Assert.Contains("GUIParticle: texture animTex[1]", run);
		// (?s) lets the dot cross line breaks, so the pattern only matches if animTex[9] is
		// printed somewhere after animTex[1].
		Assert.Matches("(?s)animTex\\[1\\].*GUIParticle: texture animTex\\[9\\]", run); // stops on the last
		Assert.Contains("HeadingScript: texture heading", run);
	}

	[Fact]
	public void FullScreenStretchesItsBackgroundOverTheScreen()
	{
		Play.InProcess("frames 1", "MainMenu");
		Assert.Equal(new Rect(0f, 0f, Screen.width, Screen.height), On<FullScreen>("FullScreen").backend_texture.pixelInset);
	}

	[Fact]
	public void NumberUiShowsTheDeerCountDigitUpToFour()
	{
		string run = Play.Host("frames 2;show;press GameManager.deerKilled 3;show;press GameManager.deerKilled 7;show", Hunt);
		// One process shows the count three times: at 0 kills, then 3, then 7. The count of 7 is
		// expected to print the same digit texture as 3.
		Assert.Matches("(?s)NumberUI: texture numbers\\[0\\].*NumberUI: texture numbers\\[3\\].*NumberUI: texture numbers\\[3\\]", run);
	}

	[Fact]
	public void BlinkHidesItsMeshForHalfASecondEverySecond()
	{
		Play.InProcess("frames 45", Hunt);
		Assert.False(On<MeshRenderer>("Blink").enabled);
		// This run starts again from frame zero, so the two runs sample different points of the
		// blink cycle.
		Play.InProcess("frames 65", Hunt);
		Assert.True(On<MeshRenderer>("Blink").enabled);
	}

	[Fact]
	public void PopSwitchesBetweenItsTwoSprites()
	{
		string run = Play.Host("frames 2;show;frames 83;show;frames 35;show", Hunt);
		Assert.Matches("(?s)pop: sprite 0.*pop: sprite 1.*pop: sprite 2", run);
	}

	[Fact]
	public void GlowAnimationStepsThroughItsThirtyOneTexturesEveryTenFrames()
	{
		string prefs = Play.Prefs("i BowHunter_BowEquipped 1", "i BowHunter_SightEquipped 1"); // back from the shop
		Play.InProcess("frames 25", "TrophyRoom", prefs);
		Assert.Equal("GlowTexture[2]", On<Renderer>("Glow1").material.mainTexture.name);
		Play.InProcess("frames 315", "TrophyRoom", prefs);
		Assert.Equal("GlowTexture[0]", On<Renderer>("Glow1").material.mainTexture.name); // after the 31st it starts over
		// Play.Prefs wrote this temporary file for the test alone, so it is removed once both runs
		// are done.
		System.IO.File.Delete(prefs);
	}

	[Fact]
	public void ParticleDestroyTimeRemovesItsObjectAfterFiveSeconds()
	{
		Play.InProcess("frames 290", Hunt);
		Assert.NotNull(GameObject.Find("ParticleDestroyTime"));
		Play.InProcess("frames 310", Hunt);
		Assert.Null(GameObject.Find("ParticleDestroyTime"));
	}
}
