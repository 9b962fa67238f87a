// Camo ids as DeerAIScript matches them against the camo table's "camo id".
/*
 * ProShopManager.camouflageEquipped 1 to 5 maps in order to these, and their numbers are the ids
 * 1 to 5 of the camo table rows (CammoCSVReader keys its cost table by the same digits).
 */

public enum CammaflogerType {
	BuckWild = 1,
	Molakai = 2,
	MossyOk = 3,
	SeasonalClash = 4,
	SeasonalShield = 5
}
