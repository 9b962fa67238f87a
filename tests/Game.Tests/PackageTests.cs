using StandIn;
using UnityEngine;
using Xunit;

// Issue 3: an arrow GunHanddle shoots flies into a deer's hit zone and the zone's own code (Hit_Body.OnHit) runs.
public class PackageTests
{
	// A deer root (DeerAIScript, Status) with a body part holding one Hit_Body zone of this name, ahead of the bow.
	static DeerAIScript Deer(string zone, float x)
	{
		GameObject root = new GameObject("Deer");
		DeerAIScript ai = root.AddComponent<DeerAIScript>();
		ai.enabled = false; // its Start wants a whole hunt; Hit_Body only reads and writes its fields
		ai.healthNow = 100;
		ai.DeerWeight = 150.7f;
		root.AddComponent<Status>();
		GameObject body = new GameObject("body");
		body.transform.parent = root.transform;
		GameObject part = new GameObject(zone);
		part.transform.parent = body.transform;
		part.AddComponent<BoxCollider>();
		Hit_Body hit = part.AddComponent<Hit_Body>();
		hit.bull = root;
		hit.arrows = new[] { new GameObject("StuckArrow") };
		hit.arrowParent = root;
		root.transform.position = new Vector3(x, 1f, 1010f);
		return ai;
	}

	[Fact]
	public void ArrowShotAtTheHeartKillsAndCountsTheDeerALungShotOnlyWhereTheKillTypeAllowsIt()
	{
		Play.InProcess("frames 1", "ProShop"); // the shop's loaders fill the bow and arrow tables the bow reads
		ProShopManager.ProgressionHuntNumberR3 = 0;
		MissionControl.kill_type = "any";
		MissionControl.heartShotVal = 0;
		MissionControl.lungShotVal = 0;
		GameManager.increase_deer_kill_count = false;
		GameManager.promptNum = 0;
		HitSizeCalculator.playerPosition = new Vector3(1000f, 1f, 1000f);
		HitSizeCalculator.longestRangeKill = 0;
		HitSizeCalculator.largestKill = 0;

		GameObject player = new GameObject("Player");
		player.SetActive(false);
		GunHanddle bow = player.AddComponent<GunHanddle>();
		GameObject gun = new GameObject("Gun");
		bow.Guns = new[] { gun.AddComponent<GunHanddle_Gun>() };
		player.SetActive(true);

		DeerAIScript heart = Deer("heart", 1000f);
		gun.transform.position = new Vector3(1000f, 1f, 1000f);
		bow.Shoot();
		for (int i = 0; i < 10; i++) Engine.RunFrame();

		Assert.Equal(0, heart.healthNow);
		Assert.True(heart.isInstantKill && heart.arrowStuck && heart.isIncreaseCount);
		Assert.True(GameManager.increase_deer_kill_count);
		Assert.Equal(3, GameManager.promptNum);
		Assert.Equal(50, MissionControl.heartShotVal);
		Assert.Equal(10, HitSizeCalculator.longestRangeKill);
		Assert.Equal(150, HitSizeCalculator.largestKill);
		Assert.Contains(System.Linq.Enumerable.Cast<Transform>(heart.transform), t => t.gameObject.name == "StuckArrow(Clone)"); // the stuck arrow, on the deer

		GameManager.increase_deer_kill_count = false;
		DeerAIScript lung = Deer("lung", 1100f);
		gun.transform.position = new Vector3(1100f, 1f, 1000f);
		bow.Shoot();
		for (int i = 0; i < 10; i++) Engine.RunFrame();

		Assert.Equal(0, lung.healthNow);
		Assert.False(GameManager.increase_deer_kill_count);
		Assert.Equal(4, GameManager.promptNum);
		Assert.Equal(25, MissionControl.lungShotVal);
	}
}
