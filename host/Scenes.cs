// The scene table: each scene's build index, its root objects and the src classes on them, and the inspector numbers jobs need.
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
		// 0: the first scene.
		// The CSV loaders run here too: the first-run tutorial hunt goes from this scene straight to a
		// hunt scene, and the hunt reads their lists.
		Scene("Logo&SponsorPage", Join(CsvLoaders(),
			C("LogoSponsorScript"),
			With(O("IntroScreen", "IntroScreen", "tk2dCamera"), "tk2dCamera.ZoomFactor", 0.46f), // the intro zooms its camera from 0.46 to 0.6 and back
			// The intro's four pictures; Screen1 slides right to x -70 and Screen2 left to x 61, 0.5 a frame
			With(O("Screen1", "tk2dSprite", "Transform"), "Transform.position", new Vector3(-75f, 0f, 0f)),
			With(O("Screen2", "tk2dSprite", "Transform"), "Transform.position", new Vector3(66f, 0f, 0f)),
			O("Screen3", "tk2dSprite"), O("Screen4", "tk2dSprite"),
			C("VersionChecker"), C("CheckInternetConnection"), C("PlayerCreate"), C("Fade"),
			C("AppControllerGO"))), // the object the iOS player sends its memory warning to (nothing here sends it)

		// 1: the build index StartScene loads additively and Preloader then loads: the main menu.
		Scene("MainMenu",
			C("MainMenuScript"),
			With(C("MainMenuMoveScript"), "MainMenuMoveScript.rotateSpeed", 10f), // the menu camera's yaw swing (PingPong of time * speed)
			C("OptionManager"),
			With(O("AutoScroll", "AutoScroll", "Transform"), "AutoScroll.speed", 0.01f, // credits scroll up by speed each frame,
				"Transform.localPosition", new Vector3(1.047651f, 0f, -0.1f)),         // from where isCreditClicked puts them back
			C("TournamentChecker"), C("FullTournamentParser"), C("FullTournamentInitializer"), C("TournamentRewardChecker"),
			Hidden(O("TournamentNotifierPanel")), Under(O("TournamentTextMesh", "tk2dTextMesh"), "TournamentNotifierPanel"), // the tournament notice, shown by TournamentChecker
			C("PlayerJsonParser"), C("CheckInternetConnection"),
			C("MainMenu"), C("MouseDown"),
			C("ResolutionManager"), // picks the background width for the screen's aspect (nothing reads it)
			C("TournamentAwardParser"), // empty, beside the tournament reward check
			// The old GUITexture screens' parts: UI and UI1
			// place their texture by a percentage of the screen from an anchor (GUIRelative), UI2 scales GUITexts,
			// GUITextureAnim grows its texture to its inset, GUIParticle flips through its textures, FullScreen
			// stretches a background, HeadingScript loads its heading art; ButtonSpriteChanger waits for animation events.
			With(O("UI", "GUITexture", "UI"), "UI.xpercentage", 0.25f, "UI.anchorx", MUIxAnchor.Right, "UI.ypercentage", 0.1f, "UI.anchory", MUIyAnchor.Bottom,
				"GUITexture.pixelInset", new Rect(0f, 0f, 200f, 100f)), // a texture 25% in from the right and 10% up from the bottom
			With(O("UI1", "GUITexture", "UI1"), "UI1.xpercentage", 0.5f, "UI1.ypercentage", 0.2f,
				"GUITexture.pixelInset", new Rect(0f, 0f, 200f, 100f)), // a texture half-way from the left, 20% from the top
			C("UI2"), C("GUIRelative"),
			With(O("GUITextureAnim", "GUITexture", "GUITextureAnim"), "GUITexture.pixelInset", new Rect(10f, 20f, 100f, 50f),
				"GUITextureAnim.widthSpeed", 10f, "GUITextureAnim.heightSpeed", 10f), // the size it grows to, by 10 pixels a step
			C("GUIParticle"), C("FullScreen"),
			With(C("HeadingScript"), "HeadingScript.heading", "Textures/heading"), // the Resources path of its art (not in src)
			C("ButtonSpriteChanger")),

		// 2: the CSV loaders come first so their Start runs before the shop's.
		Scene("ProShop", Join(CsvLoaders(),
			With(C("ProShopManager"),
				"ProShopManager.allBows_male.Count", 35, "ProShopManager.allBows_female.Count", 35, // ActiveBow shows bow 1-35
				// Sprite of the recommended or equipped bow (1-35), arrow (1-18), camo (1-5); the art's ids are not in src, so item n shows sprite n
				"ProShopManager.BowSpriteId", Numbers(1, 35), "ProShopManager.ArrowSpriteId", Numbers(1, 18), "ProShopManager.CamoSpriteId", Numbers(1, 5),
				"ProShopManager.ClothButtons.Count", 5, // the five outfits' buttons
				"ProShopManager.region4Unlocked", 40), // region 4 opens on reaching region 3's last hunt, 40 (LevelWin wraps 40 to 1, so no higher number comes)
			With(C("MissionManager"), "MissionManager.AllHuntButton.Count", 4), // the progression, cash, invitational and tournament tabs
			// The tabs; the selected one shows sprite 1, the others sprite 0 (the art's ids are not in src)
			With(O("AllHuntButton[0]", "MissionButtonStatus"), "MissionButtonStatus.select_id", 1), With(O("AllHuntButton[1]", "MissionButtonStatus"), "MissionButtonStatus.select_id", 1),
			With(O("AllHuntButton[2]", "MissionButtonStatus"), "MissionButtonStatus.select_id", 1), With(O("AllHuntButton[3]", "MissionButtonStatus"), "MissionButtonStatus.select_id", 1),
			// The carousel eases 10% a frame to its stop for the area; one stop inside each band of its drag thresholds (the art's values are not in src)
			With(C("SnapToCenter"), "SnapToCenter.dampingValue", 6f, "SnapToCenter.XPos1", 0f, "SnapToCenter.XPos2", -2.5f, "SnapToCenter.XPos3", -5f, "SnapToCenter.XPos4", -7.5f),
			C("Proshop_bow"), C("BowTextureStatus"), C("BowDecay"),
			O("Bow_area", "BoxCollider"), // the bow viewer's double-tap area (Proshop_bow's ray looks for this name)
			With(C("EnergyLevelBarStatus"), "EnergyLevelBarStatus.spriteID", Numbers(0, 11)), // energy level n shows sprite n
			C("PinchZoom"), // two fingers change the hunter camera's field of view
			C("ClothingSelectionManager"), C("HunterSelectionManager"), C("CharacterZoomRotate"),
			C("OneFingerGestureSample"), // the swipe CharacterZoomRotate turns the hunter by
			C("CheatProgressive"), C("CheckCamoStatus"), C("RandomBowDecayBG"), C("RandomUpgradeBG"), C("XPLevelManager"),
			C("InAppPurchaseScreen"), C("PackParsers"), C("ProShopManagerInAppBilling"),
			C("InternalAdInitialize"), C("AdvertisementParsers"), C("AdvertisementShowScript"), C("RateApp"),
			C("PlayerDetailsPost"), C("InGameItemPost"), C("InAppitemPost"),
			C("ShortTournamentInitializer"), C("TournamentDayScript"), C("TournamentCheat"), C("CheckInternetConnection"),
			// Proshop_bow's eleven bow models; a double tap scales the shown one to its zoomValue close-up
			// size and back (the art's sizes are not in src, so every model's are the same).
			Bow(0), Bow(1), Bow(2), Bow(3), Bow(4), Bow(5), Bow(6), Bow(7), Bow(8), Bow(9), Bow(10),
			// The camo tip CheckCamoStatus shows for region 4's hunt 11; the cash hunt picker (nothing calls it).
			O("CamoAlertGameObject", "tk2dSprite"), Under(O("BaseImg", "tk2dSprite"), "CamoAlertGameObject"),
			Under(O("CamoAlertPrompt", "tk2dSprite"), "CamoAlertGameObject"), C("RandomCashHunt"))),

		// 3
		Scene("LoadingScene", C("LoadingScene")),

		// 4-7: the region scenes (only areas 3 and 4 carry game logic).
		Hunt("SouthEastScene"),
		Hunt("PacificScene"),
		Hunt("AmericanSouthWestScene"),
		Hunt("AmericanNorthWestScene", new Vector2(2f, 1f), new Vector2(1f, 3f)), // region 4's own stands (TreeStandInfoR4.csv)

		// 8
		// The six wall spots Obj[0..5] are what TrophyRoomManager.Obj and TrophyRoomSaveScript.obj both
		// point at; HeadAndAntlers/Antlers[i] are the head list's entries, hidden until unlocked; Glow1..6
		// are the spots' glow hints. The older TrophyRoomScript sits on its own object with its own
		// placeholders (only the head lists are shared, and both scripts unlock them alike); it picks
		// spots by a ray on Position1..10, with the heads positionNDeerHeads/Antlers[i] on them.
		Scene("TrophyRoom", Join(TrophyWall(),
			C("TrophyRoomListInit"), // its lists are read by TrophyRoomManager.Start
			With(O("TrophyRoomManager", "TrophyRoomManager", "InitTrophyScript"),
				// Sprite of the equipped bow (1-35) and of the XP level's badge (1-50); the art's ids are
				// not in src, so bow n and level n show sprite n.
				"TrophyRoomManager.BowSprites", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(1, 35)),
				"TrophyRoomManager.BadgeID", System.Linq.Enumerable.ToList(System.Linq.Enumerable.Range(1, 50))),
			C("TrophyRoomSaveScript"), C("TrophyRegionSelection"), C("TrophyRoomScript"), C("CheckInternetConnection"))),

		// 9: the GUITexture start path's loader (MainMenu's start button loads it by name).
		Scene("StartScene", C("StartScene"), C("Preloader"),
			C("BringToFront")), // the blinking arrow its comment puts on loading screens

		// 10: debug only, not reached from the game: CSVTester draws its CSV as a grid.
		Scene("CSVTester", O("CSVTester", "Camera", "CSVTester")),
	};

	// The loaders of the CSV data that the shop and the hunts read.
	static SceneObject[] CsvLoaders()
	{
		return new[] {
			C("ProgressionHuntManager"), C("ProgressionHuntManagerR3"), C("ProgressionHuntManagerR4"),
			C("HuntListStringCSVR3"), C("HuntListStringCSVR4"), C("TreeStandInfo"), C("TreeStandInfoR3"), C("TreeStandInfoR4"),
			C("BowCSVReader"), C("ListTest"), C("AccesoriesCSVReader"), C("CammoCSVReader"), C("XP_LevelCSV") };
	}

	// Trophy room: count objects field[0..count-1], each a tk2dSprite (saved inactive when hidden).
	static SceneObject[] Sprites(string field, int count, bool hidden)
	{
		SceneObject[] row = new SceneObject[count];
		for (int i = 0; i < count; i++) { row[i] = O(field + "[" + i + "]", "tk2dSprite"); row[i].Inactive = hidden; }
		return row;
	}

	// Trophy room: the wall spots, the head lists, the glow hints (GlowAnimation cycling its 31 textures);
	// for TrophyRoomScript, spots Position1..10 with ten heads on each and ten heads with antlers on spots 1-7.
	static SceneObject[] TrophyWall()
	{
		SceneObject[] all = Join(Join(Sprites("Obj", 6, false), Sprites("HeadAndAntlers", 10, true)), Sprites("Antlers", 10, true));
		for (int i = 1; i <= 6; i++) all = Join(all, With(O("Glow" + i, "GlowAnimation"), "GlowAnimation.GlowTexture.Count", 31));
		for (int p = 1; p <= 10; p++)
		{
			all = Join(Join(all, O("Position" + p)), Sprites("position" + p + "DeerHeads", 10, true));
			if (p <= 7) all = Join(all, Sprites("position" + p + "DeerAntlers", 10, true));
		}
		return all;
	}

	static int[] Numbers(int first, int count) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Range(first, count)); }

	static SceneObject[] Join(SceneObject[] first, params SceneObject[] rest)
	{
		SceneObject[] all = new SceneObject[first.Length + rest.Length];
		first.CopyTo(all, 0);
		rest.CopyTo(all, first.Length);
		return all;
	}

	// A hunt scene. GameManager shows and hides the screens by these field names; each screen's
	// script lives on its screen object, saved inactive, so it starts when the screen is shown.
	// Left out as root objects: what lives on prefabs (DeerAIScript, DeeAIStampede, the Hit_* zones,
	// StuckedArrowScript, AP_*/AS_* action-cam parts), GlowAnimation (it sits in the trophy room), the
	// older TutorialScript (hunt 1's tutorial is PauseTutorial's). The scenery, the combiners and the
	// legacy Mission1-10 set-up sit near the end; HorizontalFOV is on the legacy camera (see FPSCamera).
	static SceneDef Hunt(string name, params Vector2[] stands)
	{
		if (stands.Length == 0) stands = new[] { new Vector2(1f, 1f), new Vector2(0f, 2f), new Vector2(2f, 1f), new Vector2(1f, 3f), new Vector2(1f, 1f) };
		return Scene(name, Join(HuntRig(),
			// The tutorials are off until GameManager turns one on for the hunt.
			With(O("GameManager", "GameManager", "GamePlayTutorial", "SaltLickCornTutorial", "PauseTutorial"),
				"GamePlayTutorial.enabled", false, "SaltLickCornTutorial.enabled", false, "PauseTutorial.enabled", false),
			// The ten stalk positions LevelManager picks from (eye at the deer's chest height); the deer
			// of a stalk hunt spawn in the terrain cells of rows 3, columns 2-3, just ahead.
			With(O("LevelManager", "LevelManager", "stampade"), "LevelManager.playerPos", new Vector3[] {
				new Vector3(250f, 0.4f, 280f), new Vector3(270f, 0.4f, 280f), new Vector3(290f, 0.4f, 280f), new Vector3(310f, 0.4f, 280f),
				new Vector3(330f, 0.4f, 280f), new Vector3(250f, 0.4f, 270f), new Vector3(270f, 0.4f, 270f), new Vector3(290f, 0.4f, 270f),
				new Vector3(310f, 0.4f, 270f), new Vector3(330f, 0.4f, 270f) },
				"stampade.deer", "WhiteTailDeerBuck"), // a stampede's deer when its type is not in stampade's switch: the plain buck, not the tutorial deer
			// The aim stick turns the player (x) and tilts the FPS camera (y), at the 1x speed.
			With(Also(O("RightJoystick", "EasyJoystick"), "RightJoyStick", "joystickRight", "aimJoystick"),
				"EasyJoystick.XAxisTransform", "Player", "EasyJoystick.YAxisTransform", "FPSCamera", "EasyJoystick.speed", new Vector2(26f, 26f)),
			Also(O("LeftJoystick", "EasyJoystick"), "LeftJoyStick", "joystickLeft"),
			// The terrain: RandomPopuliser spreads deer over its collider's bounds and lands each one on
			// the collider named final1_terrain, 0.5 below the spawn height. An arrow that hits the ground
			// stays there (OtherHits). The cells of the scene's tree stands (row = z/100, column = x/100), where
			// a tree stand hunt's deer spawn: TreeStandInfoR3's unless the scene gives its own.
			With(Also(O("final1_terrain", "RandomPopuliser", "BoxCollider", "OtherHits"), "TerrainObj", "terrain"),
				"BoxCollider.size", new Vector3(500f, 2f, 500f), "BoxCollider.center", new Vector3(250f, -1.5f, 250f), // deer spawn area
				"RandomPopuliser.TS", new System.Collections.Generic.List<Vector2>(stands)),
			Also(O("miniMap", "NJGMapOnGUI"), "minimap"),
			C("PlayerControlScript"), C("PlayerMoveScript"), C("MissionControl"), C("TextureEdit"),
			C("Wind"), C("LightmapManager"), C("MapBlink"),
			// The deer-count digit, a blinking mesh, a popping sprite (between sprites 1 and 2; the art's
			// ids are not in src), a particle effect that removes itself, a renderer's visibility switch.
			C("NumberUI"), O("Blink", "MeshRenderer", "Blink"), With(O("pop", "tk2dSprite", "pop"), "pop.Sprite1_ID", 1, "pop.Sprite2_ID", 2),
			C("ParticleDestroyTime"), C("ObjectVisibleinCamera"),
			C("TournamentLevelEndDayScript"),
			C("CheckInternetConnection"),
			Hidden(O("StartScene", "DisplayLevelDetails")),
			Hidden(O("PauseScreen", "PauseScreen")),
			Hidden(O("InGamePurchaseScreen", "InGamePurchaseScreen")),
			Hidden(O("EncouragementScreen")),
			C("EncouragementScreenScript"), // always running, as GameManager's hunt-40 branch keeps the screen hidden
			Hidden(O("LevelUpScreen", "LevelWin")),
			Hidden(Under(O("LevelUpPromptObject", "LevelUpPrompt"), "LevelUpScreen")),
			Hidden(Under(O("CongratulateScreen", "tk2dSprite"), "LevelUpScreen")), // the picture LevelWin shows after hunt 40
			Hidden(O("LevelFailedScreen", "LevelFailed")),
			Hidden(O("TutorialCompleteScreen", "TutorialComplete")),
			// The tournament screens. The parsers build their URLs in Start from the tournament day; the
			// day board's parse is started by TournamentLevelFailed.Start or by the score post's completion,
			// and the per-day boards (their reader is missing) sit with the overall score page.
			C("TournamentFakeScoreList"), // the fill-in rows the board parsers pad with
			Hidden(O("TournamentWinScreen", "TournamentLevelWin", "TournamentScorePost", "TournamentLeaderboardParser")),
			Hidden(O("TournamentFailScreen", "TournamentLevelFailed", "TournamentLeaderboardParser", "TournamentPlayerRankParser")),
			Hidden(O("OverAllTournamentScorePage", "TournamentOverAllHunt",
				"TournamentLeaderboardParserDay1", "TournamentLeaderboardParserDay2", "TournamentLeaderboardpaserDay3")),
			// Scenery and older parts. Mesh Baker's LOD managers put the LOD objects under them in clusters
			// (250-unit grid cells, or one cluster for all) and order the clusters by distance to the camera.
			With(O("LODGrid", "MB2_LODManager"), "MB2_LODManager.clusterManager", (System.Func<object>)(() => new DigitalOpus.MB.Lod.LODClusterManagerGrid(new MB2_LODManager.BakerPrototype()))),
			Lod("Trees1", "LODGrid", 100f, 100f), Lod("Trees2", "LODGrid", 300f, 300f), Lod("Trees3", "LODGrid", 320f, 200f), Lod("Trees4", "LODGrid", 450f, 300f),
			With(O("LODSimple", "MB2_LODManager"), "MB2_LODManager.clusterManager", (System.Func<object>)(() => new DigitalOpus.MB.Lod.LODClusterManagerSimple(new MB2_LODManager.BakerPrototype()))),
			Lod("Rocks1", "LODSimple", 50f, 400f), Lod("Rocks2", "LODSimple", 400f, 450f),
			// The skinned mesh combiner, off the origin, merges its two parts (a 4- and a 3-vertex fan on three bones) into one
			// skinned mesh; CombineMeshes only combines from the editor's context menu.
			With(O("SkinnedMeshCombiner", "Transform", "SkinnedMeshCombiner"), "Transform.position", new Vector3(10f, 0f, 5f)), Under(O("Bone1"), "SkinnedMeshCombiner"), Under(O("Bone2"), "SkinnedMeshCombiner"), Under(O("Bone3"), "SkinnedMeshCombiner"),
			Skin("SkinPart1", 4, "Bone1", "Bone2"), Skin("SkinPart2", 3, "Bone3"), C("CombineMeshes"),
			// Ambience: a grazing animal, one running its route, a bull wandering about the origin, a
			// butterfly, a spider climbing 2 up its thread and back, a deer walking off, a scrolling stream, spinners.
			With(O("AnimalAIScript", "Transform", "AnimalAIScript"), "Transform.position", new Vector3(200f, 0f, 350f), "AnimalAIScript.waypoints.Count", 4),
			// The runner (a kinematic body, off its route) passes a waypoint when it enters that waypoint's trigger box.
			With(O("AnimalAIScript1", "Transform", "AnimalAIScript1", "BoxCollider", "Rigidbody"), "Transform.position", new Vector3(140f, 0f, 320f),
				"AnimalAIScript1.waypoints.Count", 4, "Rigidbody.isKinematic", true),
			Waypoint(0, 150f, 340f), Waypoint(1, 190f, 340f), Waypoint(2, 190f, 300f), Waypoint(3, 150f, 300f),
			C("BullAI"), With(O("ButterflyScript", "Transform", "ButterflyScript"), "Transform.position", new Vector3(260f, 1f, 300f)),
			With(O("SpiderScript", "Transform", "SpiderScript"), "Transform.position", new Vector3(240f, 1f, 300f), "SpiderScript.endPosition", new Vector3(240f, 3f, 300f)),
			With(O("WhiteTailDeerAI", "Transform", "WhiteTailDeerAI"), "Transform.position", new Vector3(300f, -0.5f, 400f)),
			With(O("ScrollingUVs", "MeshRenderer", "ScrollingUVs"), "MeshRenderer.materials", (System.Func<object>)(() => new[] { new Material((Shader)null) })),
			C("RotateIt"), C("ArrowRotate"), C("ArrowRotate1"), C("WeaponRotate"),
			// ProFlares' helpers: a flare turned with the FPS camera, a flare body pulled toward the player.
			With(O("CopyRotationValue", "CopyRotationValue"), "CopyRotationValue.target", "FPSCamera"),
			With(O("AddForceToTarget", "Transform", "Rigidbody", "AddForceToTarget"), "Transform.position", new Vector3(250f, 10f, 350f),
				"AddForceToTarget.target", "Player", "AddForceToTarget.force", 1f),
			// The older Mission1-10 set-up (it acts when LoadingScene.levelName is "Mission1".."Mission10"):
			// the player's spot from LevelManager.playerPos, one of four zones, the deer lists, and a camera (off: the
			// hunt's cameras are the rig's) at one of five spots, its horizontal angle kept as the aspect changes.
			With(O("SetUpPlayer", "SetUpPlayer"), "SetUpPlayer.LevelManagerObj", "LevelManager"), C("ZoneManager"), C("level_deerSetUp"),
			With(O("MissionCamera", "Camera", "SetUpCamera", "HorizontalFOV"), "Camera.enabled", false,
				"SetUpCamera.cameraPos", new System.Collections.Generic.List<Vector3> { new Vector3(250f, 2f, 250f), new Vector3(260f, 2f, 250f),
					new Vector3(270f, 2f, 250f), new Vector3(280f, 2f, 250f), new Vector3(290f, 2f, 250f), new Vector3(300f, 2f, 250f) },
				"SetUpCamera.cameraRot", new System.Collections.Generic.List<Vector3> { new Vector3(0f, 0f, 0f), new Vector3(0f, 10f, 0f),
					new Vector3(0f, 20f, 0f), new Vector3(0f, 30f, 0f), new Vector3(0f, 40f, 0f), new Vector3(0f, 50f, 0f) }),
			// The spot pickers LevelManager calls, and parts with nothing to do.
			C("RandomNumber"), C("RandomNumberStalkHunt"), C("TutorialPlayerDeerDistanceCheck"), C("TournamentScore"), C("TournamentDayEndPrompt"),
			// After the result screens: LevelWin/LevelFailed set its flag and load the next scene in the same
			// frame, so it must update later in that frame to send the level status.
			C("LevelEndPosters")));
	}

	static SceneObject Waypoint(int i, float x, float z)
	{
		return With(O("waypoints[" + i + "]", "Transform", "BoxCollider"), "Transform.position", new Vector3(x, 0f, z), "BoxCollider.isTrigger", true);
	}

	// The player (the tutorial's spot when no set-up moves it) with the FPS camera and the bow the arrows
	// leave from; the action camera with the presets a shot reports to (one of them in use); the prefabs.
	static SceneObject[] HuntRig()
	{
		return Join(Join(Join(
			new[] {
				Tagged(With(O("Player", "Transform", "GunHanddle", "HitSizeCalculator"), "Transform.position", new Vector3(250f, 0.4f, 250f)), "Player"),
				// HorizontalFOV is left out: it writes its camera's field of view every frame, so it cannot sit on
				// the FPS camera (the optics zoom would never show), and no other hunt camera needs it.
				Under(With(Also(O("FPSCamera", "Camera", "OpticsScript", "ThrowFood", "PP_NightVisionViewer", "PP_SinCity", "PP_Vignette", "PP_ToneMap"), "playerCamera", "fps_camera"),
					"OpticsScript.zooms", new int[] { 60, 40, 20 }), "Player"), // field of view per optics zoom step (ZoominButton/ZoomoutButton)
				Under(O("Guns[0]", "GunHanddle_Gun", "Animation"), "FPSCamera"),
				Under(C("RayDistance"), "FPSCamera"), // a second rangefinder readout along the view
				// The thermal view's camera (PlayerControlScript shows it while thermal is on).
				Under(O("thermalCamera", "Camera", "ThermalCamScript", "PP_ThermalVision"), "FPSCamera"),
				// Buttons that GameManager shows and hides by one name and PlayerControlScript/OpticsScript poll by the same.
				O("pauseButton", "EasyButton"), O("OpticsButton", "EasyButton"), O("OpticsBattery", "EasyButton"),
				O("ZoominButton", "EasyButton"), O("ZoomoutButton", "EasyButton"),
				// The aim speed button (sprite 10/11/12 = 1x/2x/4x) the tutorial's multiplier step reads.
				With(Also(O("MultiplierButton", "tk2dSprite"), "aimSpeedMultiplier"), "tk2dSprite.spriteId", 10),
				// The prompts, drawn as sprites; the purchase pages' carousel (page n at XPos n, eased).
				Under(O("NoGoldPrompt", "tk2dSprite"), "InGamePurchaseScreen"), Under(O("NoObuckPrompt", "tk2dSprite"), "InGamePurchaseScreen"),
				Under(With(O("PurchaseCarousel", "InGamePurchaseSnapToCenter"), "InGamePurchaseSnapToCenter.dampingValue", 6f,
					"InGamePurchaseSnapToCenter.XPos1", 0f, "InGamePurchaseSnapToCenter.XPos2", -2.1f, "InGamePurchaseSnapToCenter.XPos3", -4.2f,
					"InGamePurchaseSnapToCenter.XPos4", -6.3f, "InGamePurchaseSnapToCenter.XPos5", -8.3f, "InGamePurchaseSnapToCenter.XPos6", -10.2f,
					"InGamePurchaseSnapToCenter.XPos7", -12.3f), "InGamePurchaseScreen"),
				Under(O("skipHuntPrompt", "tk2dSprite"), "PauseScreen"),
				// The hints of hunt 1 (pause) and hunt 2 (salt lick/corn, two panels), drawn as sprites; the tutorials show them.
				Hidden(O("PauseTutorialObject", "tk2dSprite")), Hidden(O("saltLickTutorial", "tk2dSprite")),
				Under(O("tutorial1", "tk2dSprite"), "saltLickTutorial"), Under(O("tutorial2", "tk2dSprite"), "saltLickTutorial"),
				With(Also(O("ActionCamera", "Camera", "AS_ActionCamera", "PP_NightVisionViewer", "AP_BulletFollowPreset", "AP_FastHit", "AP_HitSlowPreset", "AP_SlowHitPreset"), "ActionCam"),
					"Camera.enabled", false, // off until a shot's action cam runs; the hunt clock only runs while it is off
					"PP_NightVisionViewer.enabled", false, // LightmapManager turns it on for moonlight
					"AP_FastHit.enabled", false, "AP_HitSlowPreset.enabled", false, "AP_SlowHitPreset.enabled", false),
				O("ScreenCamera", "tk2dCamera", "Camera"), // GameManager finds it by name when the tutorial ends
				Hidden(O("Prefabs")),
				// An arrow stuck where it hit: it alerts deer near it, sounds and frames its deer.
				Under(Also(With(O("StuckArrow", "StuckedArrowScript", "AS_SoundOnHit", "AudioSource", "AS_RagdollReplace"), "AS_RagdollReplace.LootAtObject", null),
					Names("arrows", 18)), "Prefabs"),
				// The baits ThrowFood throws: a body tagged Food (a deer touching it eats it) with a low box on the ground.
				Food("Saltlick"), Food("corn") },
			TutorialDeer()),
			Deer("WhiteTailDeerBuck", 150f, "Prefabs", Join(Names("AllDeerPrefab", 11), Names("AllMuleBuckPrefab", 11), "stuffToPlace[1]"))),
			Deer("WhiteTailDeerDoe", 110f, "Prefabs", Join(Names("AllDoePrefabs", 10), Names("AllMuleDoePrefab", 10), "stuffToPlace[0]")));
	}

	static SceneObject Food(string name)
	{
		return Under(Tagged(With(O(name, "Food", "Rigidbody", "BoxCollider"), "BoxCollider.center", new Vector3(0f, 0.15f, 0f),
			"BoxCollider.size", new Vector3(0.5f, 0.3f, 0.5f)), "Food"), "Prefabs");
	}

	// The tutorial's deer, side on, 40 ahead of the player; GamePlayTutorial shows it.
	static SceneObject[] TutorialDeer()
	{
		SceneObject[] deer = Deer("WhiteTailDeerTutorial", 110f, null, "Deer");
		Hidden(With(deer[0], "Transform.position", new Vector3(250f, -0.5f, 290f), "Transform.rotation", Quaternion.Euler(0f, 90f, 0f)));
		return deer;
	}

	// Shop bow model i, its close-up and normal sizes.
	static SceneObject Bow(int i)
	{
		return With(O("allBows[" + i + "]", "zoomValue"), "zoomValue.zoominValue", new Vector3(2f, 2f, 2f), "zoomValue.zoomoutValue", new Vector3(1f, 1f, 1f));
	}

	// A scenery object with its Mesh Baker LOD, under its LOD manager.
	static SceneObject Lod(string name, string manager, float x, float z)
	{
		return Under(With(O(name, "Transform", "MB2_LOD"), "Transform.position", new Vector3(x, 0f, z)), manager);
	}

	// A part of a skinned model under the combiner: a fan of n vertices (n-2 triangles), vertex i
	// weighted to bone i modulo the part's bone count, with its own texture.
	static SceneObject Skin(string name, int n, params string[] bones)
	{
		return Under(With(O(name, "SkinnedMeshRenderer"),
			"SkinnedMeshRenderer.sharedMesh", (System.Func<object>)(() => Fan(n, bones.Length)),
			"SkinnedMeshRenderer.bones", (System.Func<object>)(() => System.Array.ConvertAll(bones, b => HostScenes.Find(b).transform)),
			"SkinnedMeshRenderer.sharedMaterial", (System.Func<object>)(() => new Material((Shader)null) { mainTexture = new Texture2D(64, 64) { name = name } })),
			"SkinnedMeshCombiner");
	}

	static Mesh Fan(int n, int bones)
	{
		Vector3[] v = new Vector3[n];
		Vector2[] uv = new Vector2[n];
		BoneWeight[] w = new BoneWeight[n];
		for (int i = 0; i < n; i++)
		{
			float a = i * 2f * Mathf.PI / n;
			v[i] = new Vector3((float)System.Math.Cos(a), (float)System.Math.Sin(a), 0f);
			uv[i] = new Vector2(0.5f + 0.5f * v[i].x, 0.5f + 0.5f * v[i].y);
			w[i] = new BoneWeight { boneIndex0 = i % bones };
		}
		int[] t = new int[3 * (n - 2)];
		for (int k = 0; k < n - 2; k++) { t[3 * k] = 0; t[3 * k + 1] = k + 1; t[3 * k + 2] = k + 2; }
		return new Mesh { vertices = v, uv = uv, boneWeights = w, triangles = t };
	}

	static string[] Names(string field, int count)
	{
		string[] n = new string[count];
		for (int i = 0; i < count; i++) n[i] = field + "[" + i + "]";
		return n;
	}

	static string[] Join(string[] a, string[] b, params string[] c) { return System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Concat(System.Linq.Enumerable.Concat(a, b), c)); }

	// A deer as its prefab would carry it: DeerAIScript (health 100, its weight, its map icon) on a root
	// tagged "deer" whose name holds "WhiteTailDeer" (Simple_Hits and the action camera look for it), a
	// low box at its hooves (a stuck arrow's near-miss alert finds "Deer" colliders), and the hit zones as
	// children, each a box in the deer's space (facing +z, side on +x) with its Hit_* part: the neck kills
	// (Hit_Head_Shot), the lung and the heart kill and score (Hit_Body), the body, leg and throat take
	// graded damage (Simple_Hits, by tag).
	static SceneObject[] Deer(string name, float weight, string parent, params string[] also)
	{
		string icon = name + "Icon";
		SceneObject root = Tagged(Also(With(O(name, "Transform", "DeerAIScript", "BoxCollider"), "DeerAIScript.healthNow", 100, "DeerAIScript.DeerWeight", weight,
			"DeerAIScript.mapIcon", icon, "BoxCollider.center", new Vector3(0f, 0.15f, 0f), "BoxCollider.size", new Vector3(0.4f, 0.1f, 1.4f)), also), "deer");
		if (parent != null) root = Under(root, parent);
		return new[] {
			root,
			Under(Tagged(O(icon), "mapIcon"), name),
			Zone(name, "neck", "Hit_Head_Shot", null, 0, new Vector3(0f, 1.35f, 0.6f), new Vector3(0.25f, 0.4f, 0.25f)),
			Zone(name, "lung", "Hit_Body", null, 0, new Vector3(0f, 1.0f, 0.3f), new Vector3(0.5f, 0.3f, 0.4f)),
			Zone(name, "heart", "Hit_Body", null, 0, new Vector3(0f, 0.75f, 0.3f), new Vector3(0.5f, 0.2f, 0.4f)),
			Zone(name, "body", "Simple_Hits", "SideBody", (int)DeerAIScript.DeerStatus.SimpleHitLeft, new Vector3(0f, 0.9f, -0.4f), new Vector3(0.5f, 0.5f, 1.0f)),
			Zone(name, "leg", "Simple_Hits", "Leg", (int)DeerAIScript.DeerStatus.FrontLeftKneeHit, new Vector3(0f, 0.3f, 0.3f), new Vector3(0.15f, 0.6f, 0.15f)),
			Zone(name, "throat", "Simple_Hits", "Neck", (int)DeerAIScript.DeerStatus.SimpleHitFront, new Vector3(0f, 1.0f, 0.65f), new Vector3(0.2f, 0.3f, 0.2f)) };
	}

	static SceneObject Zone(string deer, string name, string cls, string tag, int status, Vector3 center, Vector3 size)
	{
		SceneObject z = With(O(name, cls, "BoxCollider"), "BoxCollider.center", center, "BoxCollider.size", size, cls + ".RootObject", deer);
		if (cls == "Simple_Hits") With(z, "Simple_Hits.statusOfDeerOnHit", status);
		else With(z, cls + ".bull", deer);
		if (tag != null) z = Tagged(z, tag);
		return Under(z, deer);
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
