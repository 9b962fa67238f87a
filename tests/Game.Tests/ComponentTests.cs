using System;
using System.Linq;
using DigitalOpus.MB.Lod;
using StandIn;
using UnityEngine;
using Xunit;
using static Play;

// The remaining components, each run from its scene's start: Mesh Baker's LOD clusters, the skinned mesh combiner,
// lighting and the hunt's cameras, the wind, the ambient animals and spinners, the older Mission1-10 set-up, the spot pickers,
// the stuck arrow, the shop's background pickers, camo tip and bow zoom, and the CSV debug screen.
public class ComponentTests
{
	static T On<T>(string name) where T : Component { return Obj(name).GetComponent<T>(); }

	static float Turned(Quaternion a, Quaternion b)
	{
		double dot = (double)a.x * b.x + (double)a.y * b.y + (double)a.z * b.z + (double)a.w * b.w;
		double norms = Math.Sqrt(((double)a.x * a.x + (double)a.y * a.y + (double)a.z * a.z + (double)a.w * a.w) * ((double)b.x * b.x + (double)b.y * b.y + (double)b.z * b.z + (double)b.w * b.w));
		return (float)(2 * Math.Acos(Math.Min(1, Math.Abs(dot) / norms)) * 180 / Math.PI); // many small turns leave the quaternions a little off unit length
	}

	[Fact]
	public void LodManagersPutEachSceneryObjectInTheClusterOfItsCell()
	{
		InHunt(Player(5), false);
		MB2_LODManager grid = On<MB2_LODManager>("LODGrid");
		LODClusterManagerGrid cells = (LODClusterManagerGrid)grid.clusterManager;
		// Trees at 100,100, 300,300, 320,200 and 450,300 in 250-unit cells centred on multiples of 250: the middle two share one.
		LODClusterManagerGrid.Cluster[] found = new[] { "Trees1", "Trees2", "Trees3", "Trees4" }.Select(t => (LODClusterManagerGrid.Cluster)cells.GetClusterFor(On<MB2_LOD>(t))).ToArray();
		Assert.Equal(new[] { new Vector3(0f, 0f, 0f), new Vector3(250f, 0f, 250f), new Vector3(250f, 0f, 250f), new Vector3(500f, 0f, 250f) }, found.Select(c => c.bounds.center));
		Assert.Equal(3, cells.clusters.Count); // the three the scene's start made
		Assert.All(found, c => Assert.Contains(c, grid.clusters));

		// The simple manager keeps one cluster for everything.
		Assert.Single(On<MB2_LODManager>("LODSimple").clusters);
	}

	[Fact]
	public void SkinnedMeshCombinerMergesItsPartsIntoOneSkinnedMeshOnAnAtlas()
	{
		InHunt(Player(5), false);
		SkinnedMeshRenderer skin = On<SkinnedMeshRenderer>("SkinnedMeshCombiner");
		Mesh m = skin.sharedMesh;
		Assert.Equal(4 + 3, m.vertexCount);
		Assert.Equal(3 * (2 + 1), m.triangles.Length);
		Assert.Equal(new[] { 0, 1, 2, 0, 2, 3, 4, 5, 6 }, m.triangles); // the second part's indices follow the first's vertices
		Assert.Equal(new[] { "Bone1", "Bone2", "Bone3" }, skin.bones.Select(b => b.name));
		Assert.Equal(new[] { 0, 1, 0, 1, 2, 2, 2 }, m.boneWeights.Select(w => w.boneIndex0)); // the second part's bone moved past the first's two
		Assert.Equal(3, m.bindposes.Length);
		// At its bind pose the first vertex (the first part's (1, 0, 0)) stands where the part stood, beside the combiner at (10, 0, 5).
		Matrix4x4 pose = skin.bones[0].localToWorldMatrix * m.bindposes[0];
		Vector3 v = m.vertices[0];
		Assert.Equal((11f, 0f, 5f), (pose.m00 * v.x + pose.m01 * v.y + pose.m02 * v.z + pose.m03, pose.m10 * v.x + pose.m11 * v.y + pose.m12 * v.z + pose.m13, pose.m20 * v.x + pose.m21 * v.y + pose.m22 * v.z + pose.m23));
		Assert.All(m.uv.Take(4), uv => Assert.InRange(uv.x, 0f, 0.5f)); // each part's texture packed side by side
		Assert.All(m.uv.Skip(5), uv => Assert.InRange(uv.x, 0.5f, 1f));
		Assert.Equal(1f, m.uv[4].x); // the second part's first vertex (u 1) at its own rect's right edge
		Assert.DoesNotContain(Engine.AllObjects(), g => g != null && g.name.StartsWith("SkinPart"));
	}

	[Fact]
	public void LightmapManagerLightsMoonlightAndDuskHunts()
	{
		InHunt(Player(6), false); // moonlight
		Assert.Equal((Color)new Color32(6, 19, 38, 255), RenderSettings.fogColor);
		Assert.Equal(0.006f, RenderSettings.fogDensity);
		Assert.Equal("moonlightSkybox", RenderSettings.skybox.name);
		Assert.Equal(Enumerable.Range(0, 23).Select(i => "LightmapFar-" + i), LightmapSettings.lightmaps.Select(l => l.lightmapFar.name));
		Assert.Equal((Color)new Color32(249, 206, 171, 255), On<Light>("KeyLight").color);
		Assert.False(On<Light>("DirectionalLightEpx").enabled);

		InHunt(Player(5), false); // dusk
		Assert.Equal(0.00222f, RenderSettings.fogDensity);
		Assert.Equal("duskSkybox", RenderSettings.skybox.name);
		Assert.Equal((Color)new Color32(71, 93, 128, 255), On<Light>("KeyLight").color);
	}

	[Fact]
	public void LightmapManagerGivesMiddayHuntsTheirSkyboxAndGrass()
	{
		InHunt(Player(7), false); // midday
		Assert.Equal("middaySkybox", RenderSettings.skybox.name);
		Assert.Equal("grassMiddayTexture", On<LightmapManager>("LightmapManager").grassMaterial.mainTexture.name);
	}

	[Fact]
	public void BinocularOverlayThermalCameraAndLegacyCameraFollowTheirFieldsOfView()
	{
		InHunt(Player(5, "i BowHunter_OpticsEquipped 1", "i BowHunter_rangefinderBatteryEquipped 1", "i BowHunter_thermalBatteryEquipped 1"));
		Run("tap OpticsButton;frames 2");
		Assert.True(TextureEdit.showBinoculars);
		Assert.Equal(new Rect(1280 / 2 - 1, 720 / 2, 1280 / 2, 720 / 2), On<TextureEdit>("TextureEdit").texture.pixelInset);
		Run("tap ZoominButton;tap thermalButton;frames 3");
		Assert.Equal(40f, On<Camera>("FPSCamera").fieldOfView);
		Assert.Equal(40f, On<Camera>("thermalCamera").fieldOfView);
		// 60 degrees high on a 16:9 screen is 91.5 degrees across; that angle is kept, so the view stays 60 high.
		Assert.Equal(60f, On<Camera>("MissionCamera").fieldOfView, 2);
	}

	[Fact]
	public void WindShowsItsDirectionAndSpeedOutsideTheTutorial()
	{
		InHunt(Player(0), false);
		Assert.False(On<MeshRenderer>("WindIcon").enabled || On<MeshRenderer>("WindSpeed").enabled);

		InHunt(Player(5), false);
		Run("frames 300");
		Assert.True(On<MeshRenderer>("WindIcon").enabled && On<MeshRenderer>("WindSpeed").enabled);
		Wind wind = On<Wind>("Wind");
		int x = (int)wind.windDirection.x, z = (int)wind.windDirection.z;
		int[,] sprite = { { 4, 3, 0 }, { 1, 1, 2 }, { 7, 5, 6 } }; // [x+1, z+1]: SW W NW, S N/A N, SE E NE
		Assert.Equal(sprite[x + 1, z + 1], On<tk2dSprite>("WindIcon").spriteId);
		Assert.Matches("^[0-4] m/h$", On<TextMesh>("WindSpeed").text);
		if (x == 0 && z == 0) Assert.Equal(0f, wind.windSpeed);
	}

	[Fact]
	public void LegacyMissionSetUpPlacesThePlayerZoneAndCameraByLevelName()
	{
		Play.InProcess("frames 2;press LoadingScene.levelName Mission3;load LoadingScene;frames 150", "ProShop", Player(5));
		Assert.Equal(new Vector3(290f, 0.4f, 280f), Obj("SetUpPlayer").transform.localPosition); // LevelManager.playerPos[2]
		Assert.Equal(new[] { false, true, false, false }, new[] { "Zone1", "Zone2", "Zone3", "Zone4" }.Select(z =>
			Engine.AllObjects().First(g => g != null && g.name == z).activeSelf));
		SetUpCamera cam = On<SetUpCamera>("MissionCamera");
		Assert.InRange(cam.random_number, 0, 4);
		Assert.Equal(cam.cameraPos[cam.random_number], cam.transform.localPosition);
	}

	[Fact]
	public void AmbientAnimalsMoveAndSpinnersTurn()
	{
		InHunt(Player(5), false);
		string[] spinners = { "RotateIt", "WeaponRotate", "ArrowRotate", "ArrowRotate1" };
		Quaternion[] before = spinners.Select(s => Obj(s).transform.rotation).ToArray();
		Run("frames 3");
		// 10 degrees a second (RotateIt, WeaponRotate) and 9600 (the arrows: 480 degrees in three frames, 120 from where they were).
		Assert.Equal(new[] { 0.5f, 0.5f, 120f, 120f }, spinners.Select((s, i) => (float)Math.Round(Turned(before[i], Obj(s).transform.rotation), 2)));

		Transform runner = Obj("AnimalAIScript1").transform, deer = Obj("WhiteTailDeerAI").transform, fly = Obj("ButterflyScript").transform;
		Transform spider = Obj("SpiderScript").transform;
		float low = 99f, high = -99f;
		Vector3 deer0 = deer.position, deer1 = deer0, fly0 = fly.position;
		for (int i = 1; i <= 250; i++)
		{
			Run("frames 1");
			low = Math.Min(low, spider.position.y);
			high = Math.Max(high, spider.position.y);
			if (i == 125) deer1 = deer.position;
		}
		Assert.True(On<Animation>("AnimalAIScript").IsPlaying("idle") && On<AnimalAIScript>("AnimalAIScript").mapIcon.activeSelf);
		Assert.True(AnimalAIScript1.startRunning && On<Animation>("AnimalAIScript1").IsPlaying("run"));
		Assert.True(runner.position.x > 185f, runner.position.ToString()); // through its first waypoint's trigger (x 150) and on to the next (x 190)
		Assert.True(On<Animation>("BullAI").IsPlaying("walk"));
		Assert.True(Vector3.Distance(Obj("BullAI").transform.position, new Vector3(0f, 1f, 0f)) < 8.5f); // wandering about the origin
		Assert.Equal(fly0.z, fly.position.z); // the butterfly drifts in its own plane
		Assert.NotEqual(fly0, fly.position);
		Assert.True(deer1.z > deer0.z && deer.position.z - deer1.z > deer1.z - deer0.z); // the deer walks on, faster and faster
		Assert.InRange(high, 2.95f, 3.05f); // the spider climbs two up its thread and back down
		Assert.InRange(low, 0.95f, 1.05f);

		// ProFlares: the flare turns with the FPS camera; the body falls and is pulled toward the player.
		Assert.Equal(Obj("FPSCamera").transform.rotation, Obj("CopyRotationValue").transform.localRotation);
		Vector3 player = Obj("Player").transform.position; // the body started at 250,10,350 (the scene's spot)
		Assert.True(Vector3.Distance(Obj("AddForceToTarget").transform.position, player) < Vector3.Distance(new Vector3(250f, 10f, 350f), player) - 30f);
	}

	[Fact]
	public void NextTreeStandHuntStartsFromTheOtherStand()
	{
		InHunt(Player(6), false);
		Assert.Equal(1, RandomNumber.currentNumber); // never the last pick, which starts at 0
		Vector3 first = Obj("Player").transform.position;
		Run("load ProShop;frames 2;press LoadingScene.levelName Hunt;load LoadingScene;frames 150");
		Assert.Equal(0, RandomNumber.currentNumber);
		Assert.NotEqual(first, Obj("Player").transform.position);
	}

	[Fact]
	public void ArrowStuckInALiveDeerFallsOutAfterTwoHundredPhysicsSteps()
	{
		InHunt(Player(5));
		DeerAIScript deer = HuntTests.Deer()[0];
		HuntTests.ShootAt(deer, "leg");
		Assert.False(deer.isDead);
		Assert.True(deer.arrowStuck);
		Assert.Single(deer.GetComponentsInChildren<StuckedArrowScript>());
		Run("frames 200");
		Assert.Single(deer.GetComponentsInChildren<StuckedArrowScript>());
		Run("frames 100"); // 200 physics steps of 0.02 s after it stuck (the first of them slowed by the action camera)
		Assert.Empty(deer.GetComponentsInChildren<StuckedArrowScript>());
		Assert.False(deer.arrowStuck);
	}

	[Fact]
	public void ShopBackgroundsCamoTipAndBowCloseUp()
	{
		// The background pickers draw one of four backgrounds each time they are asked to.
		string prefs = Player(20, "i BowHunter_ProgressionHuntNumberR4 11", "i BowHunter_RegionPlaying 4");
		string run = Play.Host("frames 2;show" + string.Concat(Enumerable.Repeat(";press RandomUpgradeBG.chageBG;press RandomBowDecayBG.changeBG;show", 6))
			+ ";load ProShop;show", "ProShop", prefs);
		string[] shows = run.Split("scene: ").Skip(1).ToArray();
		string[] upgrade = shows.Skip(1).Take(6).Select(s => System.Text.RegularExpressions.Regex.Match(s, "RandomUpgradeBG: sprite ([0-9]+)").Groups[1].Value).ToArray();
		string[] decay = shows.Skip(1).Take(6).Select(s => System.Text.RegularExpressions.Regex.Match(s, "RandomBowDecayBG: sprite ([0-9]+)").Groups[1].Value).ToArray();
		Assert.All(upgrade.Concat(decay), s => Assert.Contains(s, new[] { "0", "1", "2", "3" }));
		Assert.True(upgrade.Distinct().Count() > 1 && decay.Distinct().Count() > 1);
		// The camo tip shows when the shop opens with region 4's hunt 11 chosen (the hunt the shop's first entry loaded).
		Assert.DoesNotContain("CamoAlertGameObject", shows[0]);
		Assert.Contains("CamoAlertGameObject: sprite 0", shows[7]);
		Assert.Contains("CamoAlertPrompt: sprite 0", shows[7]);

		// A double tap on the bow zooms it to its close-up size.
		Play.InProcess("frames 30;press Proshop_bow.bow_select 6;tap Bow_area;tap Bow_area;frames 60", "ProShop", Player(5));
		Assert.InRange(Obj("allBows[1]").transform.localScale.x, 1.95f, 2f);
	}

	[Fact]
	public void CsvTesterDrawsItsCsvAsAGrid()
	{
		Assert.Contains("gui: name|value|\\nBow 1|250|\\nArrow 1|50|\\n", Play.Host("frames 1;show", "CSVTester"));
	}
}
