/*
 * Opens the trophy room under prefs built by Player and checks both the printed output and live
 * components found with Only: heads unlocked by region 3's progression, the room reached from a
 * hunt's win, placing and reloading heads, region locks and the Facebook share.
 */
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Play;

// The trophy room, from `load TrophyRoom` and from the level-win trophy button.
public class TrophyTests
{
	[Fact]
	public void HeadsUnlockedFollowRegion3ProgressionBands()
	{
		// Each pair is a progression hunt and the number of heads it unlocks, and both ends of
		// every band are tested: hunts 0–3 give 1, 4–8 give 2, 9–11 give 3, 12–14 give 4, 15–20
		// give 5, 21–25 give 6, and 26 and above give 7.
		int[,] bands = { { 0, 1 }, { 3, 1 }, { 4, 2 }, { 8, 2 }, { 9, 3 }, { 11, 3 }, { 12, 4 }, { 14, 4 }, { 15, 5 }, { 20, 5 }, { 21, 6 }, { 25, 6 }, { 26, 7 }, { 40, 7 } };
		for (int i = 0; i < bands.GetLength(0); i++)
		{
			string show = Play.InProcess("frames 2;show", "TrophyRoom", Player(bands[i, 0]));
			// Assert.True is used with a message so that a failure prints the hunt number and the
			// whole output.
			Assert.True(bands[i, 1] == Regex.Matches(show, @"HeadAndAntlers\[\d\]").Count, "hunt " + bands[i, 0] + ":\n" + show);
			// The leading newline keeps HeadAndAntlers lines from also counting as Antlers.
			Assert.Equal(bands[i, 1], Regex.Matches(show, @"\nAntlers\[\d\]").Count);
		}
		Assert.Contains("playerName: Wild Bill's", Play.InProcess("frames 2;show", "TrophyRoom", Player(0)));
	}

	[Fact]
	public void LevelWinTrophyButtonOpensTheRoomWithBadgeGearAndName()
	{
		string prefs = Player(5, "i BowHunter_XPLevel 7", "s BowHunter_AvatarName Ann");
		string run = Play.Host("frames 2;press LoadingScene.levelName Hunt;press SnapToCenter.currentArea 3;load LoadingScene;frames 3;"
			+ "press GameManager.isSceneStart false;press GameManager.isLevelUp;frames 2;press LevelWin.isTrophyButton;frames 6;show", "ProShop", prefs);
		// Output before the trophy room's scene line is cut off, so only the room's lines are
		// checked.
		string room = run.Substring(run.IndexOf("scene: TrophyRoom"));
		Assert.Equal(2, Regex.Matches(room, @"HeadAndAntlers\[\d\]").Count); // the win moved hunt 5 to 6
		Assert.Contains("currentHunt: 6", room);
		Assert.Contains("PlayerBadge: sprite 7", room);
		Assert.Contains("playerName: Ann's", room);
		Assert.Contains("currentBow: Bow 1", room);
		Assert.Contains("currentSight: Sight 1", room);
		File.Delete(prefs);
	}

	[Fact]
	public void PlacingAHeadShowsItSavesItAndANewStartShowsItAgain()
	{
		string prefs = Player(0);
		// The first half sets a pick through TrophyRoomManager's fields (base 3, sprite 7), and
		// the second picks item 5 for Position3 through TrophyRoomScript.
		string placed = Play.InProcess("frames 2;press TrophyRoomManager.Place3Clicked;press TrophyRoomManager.clickedBaseNumber 3;"
			+ "press TrophyRoomManager.spriteId 7;press TrophyRoomManager.ChangeHeadAntlerImage;show;prefs;"
			+ "tap Position3;press TrophyRoomScript.selectedItemIndex 5;press TrophyRoomScript.buttonClicked;show", "TrophyRoom", prefs);
		Assert.Contains("Obj[2]: sprite 7", placed);
		Assert.Contains("Obj[3]: sprite 25", placed);
		Assert.Contains("BowHunter_TrophyRoomPosition3=7", placed);
		Assert.Contains("BowHunter_TrophyRoomPosition4=25", placed);
		Assert.Contains("position3DeerHeads[4]: sprite 0", placed);
		TrophyRoomManager room = Only<TrophyRoomManager>();
		Assert.True(room.Glow4.activeSelf); // the next spot glows
		Assert.False(room.Glow1.activeSelf);

		// A second run on the same prefs file reads the saved positions back.
		string again = Play.InProcess("frames 2;show", "TrophyRoom", prefs);
		Assert.Contains("Obj[2]: sprite 7", again);
		Assert.Contains("Obj[0]: sprite 25", again);
		Assert.DoesNotContain("position3DeerHeads", again); // the older wall keeps nothing
		File.Delete(prefs);
	}

	[Fact]
	public void AClosedListLeavesNoSlotWaitingSoThePickGoesOnTheSlotClickedNext()
	{
		// Position1 is tapped and its list closed before Position3 is tapped, so item 5 must land
		// in Position3's list only.
		string run = Play.Host("frames 2;tap Position1;press TrophyRoomScript.closeHead_Antler;tap Position3;press TrophyRoomScript.selectedItemIndex 5;press TrophyRoomScript.buttonClicked;show",
			"TrophyRoom", Player(0));
		Assert.Contains("position3DeerHeads[4]: sprite 0", run);
		Assert.DoesNotContain("position1DeerHeads", run);
	}

	[Fact]
	public void RegionsBeyondAreaUnlockedAreLockedWithTheirButtonsOff()
	{
		foreach (string line in new[] { "", "i BowHunter_AreaUnlocked 4" })
		{
			Play.InProcess("frames 2", "TrophyRoom", Player(0, line));
			TrophyRegionSelection regions = Only<TrophyRegionSelection>();
			GameObject[] r = { regions.Region1, regions.Region2, regions.Region3, regions.Region4 };
			for (int i = 0; i < 4; i++)
			{
				// && binds before ||, so Region3 is always open, Region4 is open only with
				// AreaUnlocked 4, and Regions 1 and 2 are never open.
				bool open = i == 2 || i == 3 && line != "";
				Assert.Equal(!open, r[i].GetComponent<AreaStatus>().locked);
				Assert.Equal(open, r[i].GetComponent<tk2dButton>().enabled);
			}
		}
	}

	[Fact]
	public void SharingTheRoomPostsItsPictureThroughFacebook()
	{
		string run;
		// The share flags and the prompt closes are pressed on both classes, each followed by
		// frames, so each path posts its own photo.
		using (Server server = new Server())
			run = Play.Host("frames 3;press TrophyRoomManager.isFacebookTrophy;press TrophyRoomScript.isFacebookTrophy;frames 65;"
				+ "press TrophyRoomManager.close_facebook_prompt;press TrophyRoomScript.close_facebook_prompt;frames 40", "TrophyRoom", Player(0), server.Url);
		Assert.Contains("FB.API: POST me/photos image=InteractiveConsole.png message=Hello! This is my Trophy Room in BowHunter2017\n", run);
		Assert.Contains("FB.API: POST me/photos image=InteractiveConsole.png message=Hello! This is my Trophy Room in BowHunter2015\n", run);
	}
}
