// The player's bow holder that PlayerControlScript aims and shoots with, and whose BowFPS Simple_Hits reads.
/*
 * CurrentGun is Guns[GunIndex]. Zoom toggles its Zooming flag; Shoot releases one arrow, a new
 * object carrying AS_Bullet at the current gun's position and facing its forward, weighted by
 * the equipped arrow and with the equipped bow's hit power as its Damage. BowFPS is the equipped
 * bow's FPS from Storage. In the first (tutorial) hunt, progression number 0, the first bow and
 * arrow are used, as the hit zones do there.
 */
using UnityEngine;

public class GunHanddle : MonoBehaviour {
	public static float BowFPS;
	public GunHanddle_Gun[] Guns;
	public int GunIndex;
	public GunHanddle_Gun CurrentGun;

	void Awake () {
		CurrentGun = Guns[GunIndex];
	}

	void Start () {
		BowFPS = float.Parse(Storage.BowFPS[EquippedBow() - 1]);
	}

	public void Zoom () {
		CurrentGun.Zooming = !CurrentGun.Zooming;
	}

	public void Shoot () {
		GameObject arrow = new GameObject("Arrow");
		arrow.transform.position = CurrentGun.transform.position;
		arrow.transform.rotation = CurrentGun.transform.rotation;
		AS_Bullet bullet = arrow.AddComponent<AS_Bullet>();
		bullet.Weight = float.Parse(Storage.Arrow_wt[EquippedArrow() - 1]);
		bullet.Damage = Mathf.RoundToInt(float.Parse(Storage.HitPower[EquippedBow() - 1]));
	}

	int EquippedBow () {
		if(ProShopManager.ProgressionHuntNumberR3 > 0)
			return BowHunterMemory.GetBowEquipped();
		return 1;
	}

	int EquippedArrow () {
		if(ProShopManager.ProgressionHuntNumberR3 > 0)
			return ProShopManager.arrowEquipped;
		return 1;
	}
}
