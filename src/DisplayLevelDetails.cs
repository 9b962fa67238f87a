/*
 * Fills the pre-hunt screen's labels once at start from shared static state. Gear labels come from
 * equipped indices that count from 1 and are looked up in the Storage name tables. When
 * ProgressionHuntNumberR3 is 0, a fixed starter loadout and objective are shown instead. Objective
 * and description come from the current area's hunt tables, picked by hunt type and indexed by
 * that type's hunt number. A tournament hunt then overrides them with the flagged day's text, and
 * because later blocks overwrite earlier ones, their order decides what shows.
 */
using UnityEngine;

public class DisplayLevelDetails : MonoBehaviour 
{
	public GameObject BowText;
	public GameObject ArrowText;
	public GameObject QuiverText;
	public GameObject SightText;
	public GameObject StabilizerText;
	public GameObject OpticsText;
	public GameObject BatteryText;
	public GameObject  IRBatteryText;
    public GameObject ThermalBattery;
	public GameObject EnergyDrink;
	public GameObject Barrels;
	public GameObject ClothingText;
	public GameObject HuntingObjText;
	public GameObject HuntingDescText;

	void Start ()
	{
		
        string clothText=string.Empty;
        switch (ClothingSelectionManager.OutFitNumber)
        {
            case 1: clothText = "No Camouflage"; break;
            case 2: clothText = "SE Woodland"; break;	
            case 3: clothText = "NE Woodland"; break;
            case 4: clothText = "NW Woodland"; break;
            case 5: clothText = "SW Dry Brush"; break;
        }

		// Only a player with progress shows real gear, and a negative hunt number skips both this
		// branch and the starter branch.
		if (ProShopManager.ProgressionHuntNumberR3> 0)
		{
			// Equipped values count from 1, so 3 reads BowName[2]; 0 or less falls back to the
			// first name.
			if (BowHunterMemory.GetBowEquipped() >= 1)
			{
				BowText.GetComponent<TextMesh>().text = Storage.BowName[BowHunterMemory.GetBowEquipped()-1];
			}
			else
			{
				BowText.GetComponent<TextMesh>().text = Storage.BowName[0];
			}
			
			if (BowHunterMemory.GetCamouflageEquipped() >= 1)
			{
					ClothingText.GetComponent<TextMesh>().text=Storage.CamoName[BowHunterMemory.GetCamouflageEquipped()-1];
			}
			else
			{
				ClothingText.GetComponent<TextMesh>().text=Storage.CamoName[0];
			}
			
			// arrowEquipped is not checked here and must be at least 1. Every "Arrow" substring is
			// cut from the name.
			ArrowText.GetComponent<TextMesh>().text = Storage.ArrowName[ProShopManager.arrowEquipped-1].Replace("Arrow",string.Empty);
			// The test reads BowHunterMemory, but the name index comes from
			// ProShopManager.currentQuiver, so both must agree for the label to match.
			if (BowHunterMemory.GetQuiverEquipped() >= 1)
			{
				QuiverText.GetComponent<TextMesh>().text = Storage.QuiverName[(ProShopManager.currentQuiver)-1];
			}
			else
			{
				QuiverText.GetComponent<TextMesh>().text = "None";
			}
			
			// The sight index has no fallback, so an equipped sight of 0 would index -1.
			SightText.GetComponent<TextMesh>().text = Storage.SightName[BowHunterMemory.GetSightEquipped() - 1];
			
			if (BowHunterMemory.GetStabilizerEquipped() >= 1)
			{
				StabilizerText.GetComponent<TextMesh>().text = Storage.StabilizerName[ProShopManager.currentStabilizer-1];
			}
			else
			{
				StabilizerText.GetComponent<TextMesh>().text = "None";
			}
			
			
			// A value outside 1 to 4 leaves the label with whatever text it already had.
			if (ProShopManager.currentOptics == 1 )
			{
				OpticsText.GetComponent<TextMesh>().text = "BT Sport Ranger";
				
			}
			else if (ProShopManager.currentOptics == 2)
			{
				OpticsText.GetComponent<TextMesh>().text = "DX-98 Rangefinder";
				
			}
			else if (ProShopManager.currentOptics == 3)
			{
				OpticsText.GetComponent<TextMesh>().text = "Pro 1500 Rangefinder";
			}
			else if (ProShopManager.currentOptics == 4)
			{
				OpticsText.GetComponent<TextMesh>().text = "M51 Milspec LRF";
			}
			
			
			BatteryText.GetComponent<TextMesh>().text = ProShopManager.rangeFinderBatteryCount.ToString();
            ThermalBattery.GetComponent<TextMesh>().text = ProShopManager.thermalBatteryCount.ToString();

			
			EnergyDrink.GetComponent<TextMesh>().text = "-";
			Barrels.GetComponent<TextMesh>().text = "-";
		}
        // The starter loadout is fixed text, and the objective is set here because area 3's
        // progression block needs a hunt number above 0.
        if (ProShopManager.ProgressionHuntNumberR3 == 0)
        {
			
				HuntingObjText.GetComponent<tk2dTextMesh>().text = "Kill a deer";
				HuntingDescText.GetComponent<tk2dTextMesh>().text = "Learn basic hunting by killing a deer";
				BowText.GetComponent<TextMesh>().text = "Apprentice 2";
				ArrowText.GetComponent<TextMesh>().text = "250gr H1";
				QuiverText.GetComponent<TextMesh>().text = "None ";
				SightText.GetComponent<TextMesh>().text = "G1 Deadeye 1-pin ";
				StabilizerText.GetComponent<TextMesh>().text = "None";
				OpticsText.GetComponent<TextMesh>().text = "BT Sport Ranger";
				BatteryText.GetComponent<TextMesh>().text = "-";
                IRBatteryText.GetComponent<TextMesh>().text = "-";
                ThermalBattery.GetComponent<TextMesh>().text = "-";
				EnergyDrink.GetComponent<TextMesh>().text = "-";
				Barrels.GetComponent<TextMesh>().text = "-";
				ClothingText.GetComponent<TextMesh>().text="No Camouflage";
			
        }
		// Areas 1 and 2 set nothing, so their objective labels keep the starter text or the
		// scene's text.
		if (SnapToCenter.currentArea == 1)
        {
			
		}
		
		if (SnapToCenter.currentArea == 2)
		{	
		}
		
		if (SnapToCenter.currentArea == 3)
		{
			// The hunt type picks the table, and the type's own counter, minus 1, picks the row.
			// For example, cash hunt 2 reads CashHuntObjective[1].
			if (MissionManager.Hunt_type == 1 && ProShopManager.ProgressionHuntNumberR3> 0)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.LevelObjective[ProShopManager.ProgressionHuntNumberR3-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.ProgressionHuntDesc[ProShopManager.ProgressionHuntNumberR3-1];
		
			}
			if (MissionManager.Hunt_type == 2)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.CashHuntObjective[ProShopManager.cash_hunt_numberR3-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.CashHuntDesc[ProShopManager.cash_hunt_numberR3-1];
			}
			if (MissionManager.Hunt_type == 3)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR3-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR3.InvitationalHuntDesc[ProShopManager.Invitational_Hunt_NumberR3-1];
			}
		}
		// Unlike area 3, this progression lookup has no check above 0 and assumes
		// ProgressionHuntNumberR4 is at least 1.
		if (SnapToCenter.currentArea == 4)
		{
			
			if (MissionManager.Hunt_type == 1)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.LevelObjective[ProShopManager.ProgressionHuntNumberR4-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.ProgressionHuntDesc[ProShopManager.ProgressionHuntNumberR4-1];
			}
			if (MissionManager.Hunt_type == 2)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.CashHuntObjective[ProShopManager.cash_hunt_numberR4-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.CashHuntDesc[ProShopManager.cash_hunt_numberR4-1];
			}
			if (MissionManager.Hunt_type == 3)
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR4-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = HuntListStringCSVR4.InvitationalHuntDesc[ProShopManager.Invitational_Hunt_NumberR4-1];
			}
		}
		
		// This runs whatever the area, so a tournament's text replaces any area text set above.
		// The first day flag equal to "YES", checked in order from day 1 to day 3, wins.
		if (MissionManager.Hunt_type == 4)
		{
			if (FullTournamentInitializer.isTournamentDay1 == "YES")
			{	
				// Tournament hunt numbers count from 1, so hunt 2 reads row 1 of that day's
				// arrays.
				HuntingObjText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day1ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day1FullDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
			}
			else if (FullTournamentInitializer.isTournamentDay2 == "YES")
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day2ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day2FullDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
            }
            else if (FullTournamentInitializer.isTournamentDay3 == "YES")
			{
				HuntingObjText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day3ShortDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
				HuntingDescText.GetComponent<tk2dTextMesh>().text = FullTournamentParser.day3FullDescriptions[BowHunterMemory.GetTournamentHuntNum()-1];
			}
		}
	}
	
	void Update () {

	}
}
