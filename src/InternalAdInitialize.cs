/*
 * Increments a counter stored through BowHunterMemory on each Start and flags an ad popup on
 * multiples of five.
 */
using UnityEngine;

public class InternalAdInitialize : MonoBehaviour {

    public static int adCounter = 0;
    public static bool showAdNow;
	void Start () {
        showAdNow = false;
        adCounter = BowHunterMemory.GetAdCounter() != 0 ? BowHunterMemory.GetAdCounter() : 0;
        adCounter++;
        BowHunterMemory.SetAdCounter(adCounter);
	}
	
	void Update () {
        // A stored 9 becomes 10, and 10 % 5 is 0, so the flags are set; showAdNow stops them being
        // set again in this scene.
        if (!showAdNow && adCounter % 5 == 0 && AdvertisementParsers.listCount > 0)
        {
            showAdNow = true;
            ProShopManager.isAdPopup = true;
            AdvertisementShowScript.showAd = true;
        }
	}
}
