// The game's own in-app billing component, missing from its scripts and written here with the one flag src uses (the re-initialisation flag InGamePurchaseScreen sets); it does no billing.
using UnityEngine;

public class ProShopManagerInAppBilling : MonoBehaviour {
	public static bool intializeOpenIAB;
}
