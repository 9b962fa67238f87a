// The scene table: each scene's build index, its root objects and the src classes on them (game-map.md §1.3), and the inspector numbers jobs need.
using UnityEngine;

/*
 * Index = position in Scenes.All. A plain class name is one object named after the class; O(...)
 * is an object the game's scripts reach by a field name (Also lists the other field names used for
 * it), with other classes on it, saved inactive, or with inspector numbers. Classes not in the build
 * are skipped with one line on stderr. Classes that live on prefabs (deer, hit zones, arrows, button
 * scripts) are not root objects: they arrive on placeholders when the game asks for them.
 */
public static class Scenes
{
	public static readonly SceneDef[] All =
	{
		// 0: the first scene (game-map §1.2).
		// The CSV loaders run here too: the first-run tutorial hunt goes from this scene straight to a
		// hunt scene, and the hunt reads their lists.
		Scene("Logo&SponsorPage", Join(CsvLoaders(),
			C("LogoSponsorScript"),
			With(O("IntroScreen", "IntroScreen", "tk2dCamera"), "tk2dCamera.ZoomFactor", 0.46f), // J1: the intro zooms its camera from 0.46 to 0.6 and back
			C("VersionChecker"), C("CheckInternetConnection"), C("PlayerCreate"), C("Fade"))),

		// 1: the build index StartScene loads additively and Preloader then loads: the main menu.
		Scene("MainMenu",
			C("MainMenuScript"),
			With(C("MainMenuMoveScript"), "MainMenuMoveScript.rotateSpeed", 10f), // J4: the menu camera's yaw swing (PingPong of time * speed)
			C("OptionManager"),
			With(C("AutoScroll"), "AutoScroll.speed", 0.01f), // J4: credits scroll up by speed each frame
			C("TournamentChecker"), C("FullTournamentParser"), C("FullTournamentInitializer"), C("TournamentRewardChecker"),
			C("PlayerJsonParser"), C("CheckInternetConnection"),
			C("MainMenu"), C("MouseDown")),

		// 2: the CSV loaders come first so their Start runs before the shop's.
		Scene("ProShop", Join(CsvLoaders(),
			With(C("ProShopManager"),
				"ProShopManager.allBows_male.Count", 35, "ProShopManager.allBows_female.Count", 35, // J5/J6: ActiveBow shows bow 1-35
				"ProShopManager.BowSpriteId.Count", 35, "ProShopManager.ArrowSpriteId.Count", 18),  // J7/J8: sprite of the recommended or equipped bow (1-35) / arrow (1-18)
			C("MissionManager"), C("SnapToCenter"), C("Proshop_bow"), C("BowTextureStatus"), C("BowDecay"),
			With(C("EnergyLevelBarStatus"), "EnergyLevelBarStatus.spriteID.Count", 11), // J12: sprite per energy level 0-10
			C("ClothingSelectionManager"), C("HunterSelectionManager"), C("CharacterZoomRotate"),
			C("CheatProgressive"), C("CheckCamoStatus"), C("RandomBowDecayBG"), C("RandomUpgradeBG"), C("XPLevelManager"),
			C("InAppPurchaseScreen"), C("PackParsers"), C("ProShopManagerInAppBilling"),
			C("InternalAdInitialize"), C("AdvertisementParsers"), C("AdvertisementShowScript"), C("RateApp"),
			C("PlayerDetailsPost"), C("InGameItemPost"), C("InAppitemPost"),
			C("ShortTournamentInitializer"), C("TournamentDayScript"), C("TournamentCheat"), C("CheckInternetConnection"))),

		// 3
		Scene("LoadingScene", C("LoadingScene")),

		// 4-7: the region scenes (only areas 3 and 4 carry game logic).
		Hunt("SouthEastScene"),
		Hunt("PacificScene"),
		Hunt("AmericanSouthWestScene"),
		Hunt("AmericanNorthWestScene"),

		// 8
		Scene("TrophyRoom",
			C("TrophyRoomListInit"), // its lists are read by TrophyRoomManager.Start
			With(O("TrophyRoomManager", "TrophyRoomManager", "InitTrophyScript"),
				"TrophyRoomManager.BowSprites.Count", 35, "TrophyRoomManager.BadgeID.Count", 50), // J21: sprite of the equipped bow (1-35) and of the XP level's badge (1-50)
			C("TrophyRoomSaveScript"), C("TrophyRegionSelection"), C("CheckInternetConnection")),

		// 9: the GUITexture start path's loader (MainMenu's start button loads it by name).
		Scene("StartScene", C("StartScene"), C("Preloader")),
	};

	// The loaders of the CSV data (game-map §4) that the shop and the hunts read.
	static SceneObject[] CsvLoaders()
	{
		return new[] {
			C("ProgressionHuntManager"), C("ProgressionHuntManagerR3"), C("ProgressionHuntManagerR4"),
			C("HuntListStringCSVR3"), C("HuntListStringCSVR4"), C("TreeStandInfo"), C("TreeStandInfoR3"), C("TreeStandInfoR4"),
			C("BowCSVReader"), C("ListTest"), C("AccesoriesCSVReader"), C("CammoCSVReader"), C("XP_LevelCSV") };
	}

	static SceneObject[] Join(SceneObject[] first, params SceneObject[] rest)
	{
		SceneObject[] all = new SceneObject[first.Length + rest.Length];
		first.CopyTo(all, 0);
		rest.CopyTo(all, first.Length);
		return all;
	}

	// A hunt scene. GameManager shows and hides the screens by these field names; each screen's
	// script lives on its screen object, saved inactive, so it starts when the screen is shown.
	// Left out as root objects: what lives on prefabs (DeerAIScript, WhiteTailDeerAI, DeeAIStampede,
	// the Hit_* zones, StuckedArrowScript, AP_*/AS_* action-cam parts), scenery (AnimalAIScript*,
	// BullAI, ButterflyScript, SpiderScript, ScrollingUVs, RotateIt, ArrowRotate*, Blink, pop,
	// GlowAnimation, ParticleDestroyTime, mesh/LOD combiners), the legacy Mission1-10 set-up
	// (SetUpPlayer, ZoneManager, level_deerSetUp, SetUpCamera), the older TutorialScript (hunt 1's
	// tutorial is PauseTutorial's), and HorizontalFOV (see FPSCamera).
	static SceneDef Hunt(string name)
	{
		return Scene(name,
			O("GameManager", "GameManager", "GamePlayTutorial", "SaltLickCornTutorial", "PauseTutorial"),
			O("LevelManager", "LevelManager", "stampade"),
			Tagged(O("Player", "GunHanddle"), "Player"),
			// HorizontalFOV is left out: it writes its camera's field of view every frame, so it cannot sit on
			// the FPS camera (the optics zoom would never show), and no other hunt camera needs it.
			With(Also(O("FPSCamera", "Camera", "OpticsScript", "ThrowFood"), "playerCamera"),
				"OpticsScript.zooms", new int[] { 60, 40, 20 }), // J15: field of view per optics zoom step (ZoominButton/ZoomoutButton)
			With(O("ActionCamera", "Camera"), "Camera.enabled", false), // J15: off until a shot's action cam runs; the hunt clock only runs while it is off
			O("ScreenCamera", "tk2dCamera", "Camera"), // GameManager finds it by name when the tutorial ends
			Also(O("RightJoystick", "EasyJoystick"), "RightJoyStick", "joystickRight", "aimJoystick"),
			Also(O("LeftJoystick", "EasyJoystick"), "LeftJoyStick", "joystickLeft"),
			// The terrain: RandomPopuliser spreads deer over its collider's bounds and lands each one on
			// the collider named final1_terrain, 0.5 below the spawn height.
			With(Also(O("final1_terrain", "RandomPopuliser", "BoxCollider"), "TerrainObj", "terrain"),
				"BoxCollider.size", new Vector3(500f, 2f, 500f), "BoxCollider.center", new Vector3(250f, -1.5f, 250f)), // J14: deer spawn area
			Also(O("miniMap", "NJGMapOnGUI"), "minimap"),
			C("PlayerControlScript"), C("PlayerMoveScript"), C("MissionControl"), C("ThermalCamScript"), C("RayDistance"), C("TextureEdit"),
			C("Wind"), C("LightmapManager"), C("MapBlink"), C("HitSizeCalculator"),
			C("LevelEndPosters"), C("TournamentLevelEndDayScript"),
			C("CheckInternetConnection"),
			Hidden(O("StartScene", "DisplayLevelDetails")),
			Hidden(O("PauseScreen", "PauseScreen")),
			Hidden(O("InGamePurchaseScreen", "InGamePurchaseScreen", "InGamePurchaseSnapToCenter")),
			Hidden(O("EncouragementScreen", "EncouragementScreenScript")),
			Hidden(O("LevelUpScreen", "LevelWin")),
			Hidden(Under(O("LevelUpPromptObject", "LevelUpPrompt"), "LevelUpScreen")),
			Hidden(O("LevelFailedScreen", "LevelFailed")),
			Hidden(O("TutorialCompleteScreen", "TutorialComplete")),
			Hidden(O("TournamentWinScreen", "TournamentScorePost")),
			Hidden(O("TournamentFailScreen", "TournamentLevelFailed", "TournamentLeaderboardParser", "TournamentPlayerRankParser")), // the parsers build their URLs in Start from the tournament day
			Hidden(O("OverAllTournamentScorePage", "TournamentOverAllHunt")));
	}

	static SceneDef Scene(string name, params SceneObject[] objects) { return new SceneDef(name, objects); }
	static SceneObject C(string cls) { return new SceneObject(cls, cls); }
	static SceneObject O(string name, params string[] classes) { return new SceneObject(name, classes); }
	static SceneObject Hidden(SceneObject o) { o.Inactive = true; return o; }
	static SceneObject Tagged(SceneObject o, string tag) { o.Tag = tag; return o; }
	static SceneObject Under(SceneObject o, string parent) { o.Parent = parent; return o; }
	static SceneObject Also(SceneObject o, params string[] names) { o.Also = names; return o; }

	// Inspector values: pairs of "Class.member" (or "Class.field.Count" for an array's length) and value.
	static SceneObject With(SceneObject o, params object[] pairs)
	{
		for (int i = 0; i < pairs.Length; i += 2) o.Set[(string)pairs[i]] = pairs[i + 1];
		return o;
	}
}
