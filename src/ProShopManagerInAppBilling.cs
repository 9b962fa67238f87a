// Stand-in for the game's missing ProShopManagerInAppBilling (not in src): only the billing re-initialisation flag InGamePurchaseScreen sets; no billing call exists in src.
using UnityEngine;

public class ProShopManagerInAppBilling : MonoBehaviour {
	public static bool intializeOpenIAB;
}
