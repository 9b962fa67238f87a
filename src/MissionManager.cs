/*
 * Drives the hunt briefing panel of the level-select screen and re-evaluates it on every physics
 * step. FixedUpdate picks one hunt mode from the static flags, checked as progression, then cash,
 * then invitational, then tournament. It fills the text meshes from the static hunt tables for
 * SnapToCenter.currentArea, then compares the equipped bow, arrow and camouflage ids against
 * ProShopManager's recommended ids, setting each alert sprite, the static canClick flags and the
 * gold upgrade costs. Those flags feed back through ProShopManager.RecomendedGearNotSelected into
 * a counter that, on one step, opens a single upgrade prompt for the first short item. Start must
 * run first, since it allocates the shared recomendedWeapons array and selects the first hunt
 * button.
 */
using System;
using UnityEngine;


public class MissionManager : MonoBehaviour
{
	/// <summary>
	/// Mode flag with the highest priority in FixedUpdate's else-if chain. When it is true and the
	/// R3 progression number is zero or more, the cash, invitation and tournament branches are
	/// never reached; only a negative hunt number lets them run.
	/// </summary>
	public static bool ProgreassionHunt = true;
	
	/// <summary>
	/// Which hunt mode is shown: 1 progression, 2 cash, 3 invitation, 4 tournament.
	/// SelectMissionButton marks AllHuntButton[Hunt_type - 1] as selected.
	/// </summary>
	public static int Hunt_type = 1;
	
	/// <summary>
	/// Snapshot of the five canClick flags, indexed 0 bow, 1 arrow, 2 thermal, 3 camo, 4 utility.
	/// It is taken only when recalculateArray is set, so it can lag the live flags, and it is what
	/// the upgrade prompt block reads. It is allocated in Start, so it stays null until some
	/// instance has started.
	/// </summary>
	public static bool[] recomendedWeapons;

	/// <summary>
	/// Set together with showUpgradeWindow, and cleared once the snapshot into recomendedWeapons
	/// has been taken in the same step.
	/// </summary>
	private bool recalculateArray = false;
	
	/// <summary>
	/// Armed when an upgrade prompt should open. It is disarmed as soon as the prompt block
	/// consumes it, or when no gear is short, so at most one prompt is issued per arming.
	/// </summary>
	private bool showUpgradeWindow = false;
	
	/// <summary>
	/// Records which prompt was last raised: 0 none, 1 bow, 2 arrow, 3 thermal, 4 camo, 5 utility.
	/// </summary>
	public static int currentUpgradeWindow = 0;

	public bool showBowUpgradeWindow;
	
	public bool showArrowUpgradeWindow;
	
	public bool showThermalUpgradeWindow;
	
	public bool showCamoUpgradeWindow;
	
	public bool showUtilityUpgradeWindow;
	
	public static int missionNum;
	
	/// <summary>
	/// CashHunt, InvitationHunt and TournamentHunt are checked in that order after
	/// ProgreassionHunt, and the first true one decides the branch. TournamentHunt also switches
	/// the recommended-gear lookups from the area tables to FullTournamentParser's day lists.
	/// </summary>
	public static bool CashHunt;
	
	public static bool InvitationHunt;

	public static bool TournamentHunt;
	
	/// <summary>
	/// Briefing labels are rewritten each step by the active branch. A branch with no data for the
	/// current area leaves the previous text in place.
	/// </summary>
	public tk2dTextMesh HuntName;
	
	public tk2dTextMesh objective;
	
	public tk2dTextMesh difficultyLevel;
	
	public tk2dTextMesh rewardCash;
	
	public tk2dTextMesh rewardGold;
	
	public tk2dTextMesh requiredEnergy;
	
	/// <summary>
	/// Of these, FixedUpdate toggles only recomendedGearThermal. It is shown when the hunt's kill
	/// type contains lung or heart, and hidden otherwise.
	/// </summary>
	public GameObject recomendedGearBow;
	
	public GameObject recomendedGearArrow;
	
	public GameObject recomendedGearThermal;
	
	public GameObject recomendedGearCamo;
	
	public GameObject recomendedGearUtility;
	
	/// <summary>
	/// Each gear check sets its alert's spriteId to 7 when the equipped item meets the
	/// recommendation (or a thermal battery is held) and to 6 when it falls short. thermalAlert is
	/// also deactivated together with recomendedGearThermal.
	/// </summary>
	public GameObject bowAlert;
	
	public GameObject arrowAlert;
	
	public GameObject thermalAlert;
	
	public GameObject camoAlert;
	
	public GameObject utilityAlert;
	
	
	/// <summary>
	/// True when the matching item is below the recommendation; these are shared as static state.
	/// FixedUpdate reads them near its top before its mode branch recomputes them, so its prompt
	/// logic always sees the previous step's values.
	/// </summary>
	public static bool canClickBow = false;
	
	public static bool canClickArrow = false;
	
	public static bool canClickThermal = false;
	
	public static bool canClickCamo = false;
	
	public static bool canClickUtility = false;
	
	
	public static int recomendedBowNumber;
	
	public static int recomendedArrowNumber;
	
	public static int recomendedCamoNumber;
	
	public static int recomendedUtilityNumber;
	
	
	/// <summary>
	/// Hunt-mode buttons, in Hunt_type order. Start indexes entries 0 to 3 directly, so the array
	/// needs at least four entries, each carrying a MissionButtonStatus.
	/// </summary>
	public GameObject[] AllHuntButton;
	
	/// <summary>
	/// Static count of opened prompts. The prompt can arm only when this is 1 or a multiple of 3:
	/// values 0, 1, 3 and 6 pass, while 2, 4 and 5 do not.
	/// </summary>
	public static int numOfShowUpgrade = 0;
	
	/// <summary>
	/// Limits this instance to one increment of numOfShowUpgrade. It is only reset in Start.
	/// </summary>
	private bool increaseShowUpgrade = false;
	
	
	/// <summary>
	/// Gold price of the recommended item when the equipped one is short, and 0 when it is not. It
	/// is also 0 when the price row cannot be read or parsed. thermalUpgradeCost is set only in the
	/// tournament branch.
	/// </summary>
	public static int bowUpgradeCost;
	
	public static int arrowUpgradeCost;
	
	public static int thermalUpgradeCost;
	
	public static int camoUpgradeCost;
	
	public static int utilityUpgradeCost;
	
	/// <summary>
	/// Counts how many steps have consumed ProShopManager.RecomendedGearNotSelected since Start.
	/// The prompt arming runs only while this is exactly 1.
	/// </summary>
	private int i = 0;

	// Use this for initialization
	private void Start ()
	{
		// Resets the panel for a new screen: the progression button is selected, the snapshot
		// array is created fresh and the prompt state is cleared. Because recomendedWeapons is
		// static, each instance that starts replaces the shared array.
		AllHuntButton[0].GetComponent<MissionButtonStatus>().isSelected = true;
				
		AllHuntButton[1].GetComponent<MissionButtonStatus>().isSelected = false;
		
		AllHuntButton[2].GetComponent<MissionButtonStatus>().isSelected = false;
		
		AllHuntButton[3].GetComponent<MissionButtonStatus>().isSelected = false;
			
		
		// Five slots to match the five canClick flags; the recalculation and the prompt block
		// index 0 to 4.
		recomendedWeapons = new bool[5];
		
		showUpgradeWindow = false;
		
		currentUpgradeWindow = 0;
		
		increaseShowUpgrade = false;
		
		i = 0;
		
	}
	
	/// <summary>
	/// Runs the whole panel every physics step in a fixed order. It consumes the gear flag, may arm
	/// the prompt, snapshots the flags, refreshes recommendations from the area tables and raises
	/// the prompt. Only then does it run one mode branch, which updates labels, alerts, canClick
	/// flags and costs. Since that branch comes last, every earlier step works on values the
	/// previous step wrote.
	/// </summary>
	private void FixedUpdate ()
	{
		// The flag is consumed here and raised again by the progression and tournament branches
		// while gear is short during level selection. Trace: the first short step raises it, the
		// next clears it and makes i 1 and raises it again, and the step after makes i 2. Arming
		// at i == 1 therefore happens on a single step.
		if (ProShopManager.RecomendedGearNotSelected)
		{
			ProShopManager.RecomendedGearNotSelected = false;
			i++;
		}
		
		if (i == 1)
		{	
			// Arms the prompt when the counter allows it and some item is short. Example:
			// numOfShowUpgrade 0 passes because 0 % 3 == 0, and this instance makes it 1. A later
			// instance sees 1, passes and makes it 2; at 2 it no longer arms.
			if (MissionManager.numOfShowUpgrade == 1 || MissionManager.numOfShowUpgrade % 3 == 0)
			{
				if (MissionManager.canClickArrow || MissionManager.canClickBow || MissionManager.canClickThermal ||
					MissionManager.canClickCamo || MissionManager.canClickUtility)
				{
					recalculateArray = true;
					showUpgradeWindow = true;
					
					if (!increaseShowUpgrade)
					{
						MissionManager.numOfShowUpgrade++;
						increaseShowUpgrade = true;
					}
					
				}
			}
		}
		
		// With nothing short, any armed prompt is dropped before the snapshot and the prompt block
		// run.
		if (!MissionManager.canClickArrow && !MissionManager.canClickBow && !MissionManager.canClickThermal &&
			!MissionManager.canClickCamo && !MissionManager.canClickUtility)
		{
			showUpgradeWindow = false;
		}
		
		// Copies the flags in bow, arrow, thermal, camo, utility order; the prompt block below
		// tests them in this same order.
		if (recalculateArray)
		{
			recalculateArray = false;
			recomendedWeapons[0] = MissionManager.canClickBow;
		
			recomendedWeapons[1] = MissionManager.canClickArrow;
		
			recomendedWeapons[2] = MissionManager.canClickThermal;
		
			recomendedWeapons[3] = MissionManager.canClickCamo;
		
			recomendedWeapons[4] = MissionManager.canClickUtility;
		}
		
		
		// Outside tournaments, the recommended bow comes from the area 3 or area 4 progression
		// table, at the row for the current hunt. Hunt number 0 falls back to row 0 instead of
		// indexing -1; for example, ProgressionHuntNumberR4 5 reads row 4. Other areas keep the
		// previous recommendation. A non-numeric cell makes int.Parse throw.
		if (!MissionManager.TournamentHunt)
		{
			if (SnapToCenter.currentArea == 1)
			{
				
			}
			
		
			if (SnapToCenter.currentArea == 2)
			{
				
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR3 - 1]);
				}
				else 
				{
					ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Bow[0]);
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (ProShopManager.ProgressionHuntNumberR4 > 0)
				{
					ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR4 - 1]);
				}
				else 
				{
					ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Bow[0]);
				}
			}
		}
		
		
		
		// Same row lookup and zero fallback, for the recommended arrow.
		if (!MissionManager.TournamentHunt)
		{
			if (SnapToCenter.currentArea == 3)
			{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Arrow[ProShopManager.ProgressionHuntNumberR3 - 1]);
				}
				else 
				{
					ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Arrow[0]);
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (ProShopManager.ProgressionHuntNumberR4 > 0)
				{
					ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Arrow[ProShopManager.ProgressionHuntNumberR4 - 1]);
				}
				else 
				{
					ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Arrow[0]);
				}
			}
		}
		
		
		
		// Same lookup for the recommended camouflage. No utility recommendation is refreshed in
		// this pass.
		if (!MissionManager.TournamentHunt)
		{
			if (SnapToCenter.currentArea == 3)
			{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Camo[ProShopManager.ProgressionHuntNumberR3 - 1]);
				}
				else 
				{
					ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Camo[0]);
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (ProShopManager.ProgressionHuntNumberR4 > 0)
				{
					ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Camo[ProShopManager.ProgressionHuntNumberR4 - 1]);
				}
				else 
				{
					ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Camo[0]);
				}
			}
		}
		
		
		// Opens one upgrade prompt, clearing the armed flag first so it fires once. Only the first
		// short item in snapshot order gets the prompt. With bow and camo both short, only the bow
		// branch runs and currentUpgradeWindow becomes 1.
		if (showUpgradeWindow && ProShopManager.isLevelSelection && ProShopManager.RecomendedGearNotSelectedOnce)
		{
			int countForUpgradeWindow = 0;
			
			showUpgradeWindow = false;
			
			if (recomendedWeapons[0])
			{
				// Refreshes the recommendation the prompt will show. In areas 3 and 4 there is no
				// zero fallback here, so the hunt number must be at least 1. In tournaments, the
				// first day flag equal to "YES" picks that day's list, indexed by tournament hunt
				// number minus one. With no day flag set, the value stays unchanged.
				if (!TournamentHunt)
				{
					if (SnapToCenter.currentArea == 1)
					{
					
					}
		
					if (SnapToCenter.currentArea == 2)
					{
					
					}
		
					if (SnapToCenter.currentArea == 3)
					{
						ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR3 - 1]);
					}
		
					if (SnapToCenter.currentArea == 4)
					{
						ProShopManager.recomendedBow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Bow[ProShopManager.ProgressionHuntNumberR4 - 1]);
					}
				}
				else
				{
					if (FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						ProShopManager.recomendedBow = FullTournamentParser.day1BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
					
					else if (FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						ProShopManager.recomendedBow = FullTournamentParser.day2BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				
					else if (FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						ProShopManager.recomendedBow = FullTournamentParser.day3BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				}
			
				

				// Tells ProShopManager which item the prompt is for, and asks it to show the
				// prompt.
				ProShopManager.FromRecomendedBow = true;

				ProShopManager.show_upgrade_prompt = true;
				
				currentUpgradeWindow = 1;
				
			}
			else if (recomendedWeapons[1])
			{
				// Arrow prompt, using the same recommendation refresh as the bow branch but
				// reading the arrow tables.
				if (!TournamentHunt)
				{
					if (SnapToCenter.currentArea == 1)
					{
					
					}
		
					if (SnapToCenter.currentArea == 2)
					{
					
					}
		
					if (SnapToCenter.currentArea == 3)
					{
						ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Arrow[ProShopManager.ProgressionHuntNumberR3 - 1]);
					}
		
					if (SnapToCenter.currentArea == 4)
					{
						ProShopManager.recomendedArrow = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Arrow[ProShopManager.ProgressionHuntNumberR4 - 1]);
					}
				}
				else
				{
					if (FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						ProShopManager.recomendedArrow = FullTournamentParser.day1ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
					
					else if (FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						ProShopManager.recomendedArrow = FullTournamentParser.day2ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				
					else if (FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						ProShopManager.recomendedArrow = FullTournamentParser.day3ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				}
			


				ProShopManager.FromRecomendedArrow = true;

				ProShopManager.show_upgrade_prompt = true;
				
				currentUpgradeWindow = 2;
				
			}
			else if (recomendedWeapons[2])
			{
				// The thermal prompt needs no recommendation lookup; only the flags and the window
				// number are set.
				ProShopManager.FromRecomendedThermal = true;

				ProShopManager.show_upgrade_prompt = true;
				
				currentUpgradeWindow = 3;
				
			}
			else if (recomendedWeapons[3])
			{
				// Camo prompt. Its progression lookups cover areas 3 and 4 only.
				if (!TournamentHunt)
				{
					if (SnapToCenter.currentArea == 3)
					{
						ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Camo[ProShopManager.ProgressionHuntNumberR3 - 1]);
					}
		
					if (SnapToCenter.currentArea == 4)
					{
						ProShopManager.recomendedCamo = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Camo[ProShopManager.ProgressionHuntNumberR4 - 1]);
					}
				}
				else
				{
					if (FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						ProShopManager.recomendedCamo = FullTournamentParser.day1CamoSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
					
					else if (FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						ProShopManager.recomendedCamo = FullTournamentParser.day2CamoSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				
					else if (FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						ProShopManager.recomendedCamo = FullTournamentParser.day3CamoSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				}
			
				ProShopManager.FromRecomendedCamo = true;

				ProShopManager.show_upgrade_prompt = true;
				
				currentUpgradeWindow = 4;
			}
			else if (recomendedWeapons[4])
			{
				// Utility prompt, reading the utility columns. It is the only place in this class
				// that sets recomendedUtility.
				if (!TournamentHunt)
				{
					if (SnapToCenter.currentArea == 3)
					{
						ProShopManager.recomendedUtility = int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Utility[ProShopManager.ProgressionHuntNumberR3 - 1]);
					}
		
					if (SnapToCenter.currentArea == 4)
					{
						ProShopManager.recomendedUtility = int.Parse(ProgressionHuntManagerR4.Prog_Hunt_Recommended_Utility[ProShopManager.ProgressionHuntNumberR4 - 1]);
					}
				}
				else
				{
					if (FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						ProShopManager.recomendedUtility = FullTournamentParser.day1UtilitySuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
					
					else if (FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						ProShopManager.recomendedUtility = FullTournamentParser.day2UtilitySuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				
					else if (FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						ProShopManager.recomendedUtility = FullTournamentParser.day3UtilitySuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
					}
				}

				ProShopManager.FromRecomendedUtility = true;

				ProShopManager.show_upgrade_prompt = true;
				
				currentUpgradeWindow = 5;
			}
		}
		
		// Progression hunt with a real hunt number. The gate and the kill-type lookup use the R3
		// number and R3 tables whatever the current area, while the labels further down switch
		// between R3 and R4. The row index is the hunt number minus one, so hunt 3 reads row 2.
		if (ProgreassionHunt && ProShopManager.ProgressionHuntNumberR3 > 0)
		{
			string killTypeR3 = string.Empty;
			
			killTypeR3 = ProgressionHuntManagerR3.KillType[ProShopManager.ProgressionHuntNumberR3 - 1];
			
			string time = ProgressionHuntManagerR3.GamePlayTime[ProShopManager.ProgressionHuntNumberR3 - 1];
		
			// Thermal is recommended for kill types containing lung or heart, using an ordinal,
			// case-sensitive substring test. Holding any battery counts as equipped; otherwise the
			// thermal flag is raised.
			if (killTypeR3.Contains("lung") || killTypeR3.Contains("heart"))
			{
				recomendedGearThermal.SetActive(true);
				
				thermalAlert.SetActive(true);
				
				if (ProShopManager.thermalBatteryCount > 0)
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 7;
					
					MissionManager.canClickThermal = false;
				}
				else
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickThermal = true;
				}
			}
			else
			{
				recomendedGearThermal.SetActive(false);
				
				thermalAlert.SetActive(false);
			}
		
			
			// Bow check. Areas 1, 3 and 4 use the id at slot GetBowEquipped() - 1, while area 2
			// uses the shop's SelectedBow. Example: recommended 5 and a stored id of "4" gives 4 <
			// 5, so the cost is BowPrice_Gold[4], the sprite is 6 and canClickBow is true. An id
			// of "5" or higher gives cost 0 and sprite 7.
			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					// Any failure reading or parsing the price, such as a row out of range or
					// non-numeric text, leaves the cost at 0. The item is still flagged as short.
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			// Area 2 compares the bow the shop has selected, not the saved equipped bow.
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
		
		
			// Arrow check, identical in all four areas. It compares the id at slot arrowEquipped -
			// 1 against the recommended arrow, and takes the price from ArrowPrice_Gold when
			// short.
			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			
			// Camouflage is checked only in areas 3 and 4, using the shop's camouflageEquipped
			// slot.
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.CamoID[ProShopManager.camouflageEquipped - 1]) >= ProShopManager.recomendedCamo)
				{
					camoUpgradeCost = 0;
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickCamo = false;
				}
				else
				{
					try
					{ 
						camoUpgradeCost = int.Parse (Storage.CamoPrice_Gold[ProShopManager.recomendedCamo - 1]);
					}
					catch (Exception e)
					{
						camoUpgradeCost = 0;
					}
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickCamo = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.CamoID[ProShopManager.camouflageEquipped - 1]) >= ProShopManager.recomendedCamo)
				{
					camoUpgradeCost = 0;
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickCamo = false;
				}
				else
				{
					try
					{ 
						camoUpgradeCost = int.Parse (Storage.CamoPrice_Gold[ProShopManager.recomendedCamo - 1]);
					}
					catch (Exception e)
					{
						camoUpgradeCost = 0;
					}
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickCamo = true;
				}
			}
		
			
			
			// Raises the flag that the top of the next step consumes to advance i, but only during
			// level selection.
			if (MissionManager.canClickBow || MissionManager.canClickArrow || MissionManager.canClickThermal
				|| MissionManager.canClickCamo || MissionManager.canClickUtility)
			{
				if (ProShopManager.isLevelSelection)
				{
					ProShopManager.RecomendedGearNotSelected = true;
				}
			}
			
			// Keeps the progression button selected; this runs on every step while this branch is
			// active.
			MissionManager.Hunt_type = 1;
			
			SelectMissionButton(Hunt_type);
			
			
			// Labels come from the current area's own tables, using its own hunt number. Areas 1
			// and 2 leave the labels unchanged.
			if (SnapToCenter.currentArea == 3)
			{
				HuntName.text = HuntListStringCSVR3.ProgressionHuntLevelName[ProShopManager.ProgressionHuntNumberR3 - 1];

				objective.text = HuntListStringCSVR3.LevelObjective[ProShopManager.ProgressionHuntNumberR3 - 1];
		
				difficultyLevel.text = HuntListStringCSVR3.ProgressionHuntDifficulty[ProShopManager.ProgressionHuntNumberR3 - 1];
			
				rewardCash.text = ProgressionHuntManagerR3.ProgressionHuntReward_OBuck[ProShopManager.ProgressionHuntNumberR3 - 1];

				rewardGold.text = ProgressionHuntManagerR3.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR3 - 1];
			
				requiredEnergy.text = "" + ProgressionHuntManagerR3.EnergyNeeded[ProShopManager.ProgressionHuntNumberR3 - 1];
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				HuntName.text = HuntListStringCSVR4.ProgressionHuntLevelName[ProShopManager.ProgressionHuntNumberR4 - 1];

				objective.text = HuntListStringCSVR4.LevelObjective[ProShopManager.ProgressionHuntNumberR4 - 1];
		
				difficultyLevel.text = HuntListStringCSVR4.ProgressionHuntDifficulty[ProShopManager.ProgressionHuntNumberR4 - 1];
			
				rewardCash.text = ProgressionHuntManagerR4.ProgressionHuntReward_OBuck[ProShopManager.ProgressionHuntNumberR4 - 1];

				rewardGold.text = ProgressionHuntManagerR4.ProgressionHuntReward_XP[ProShopManager.ProgressionHuntNumberR4 - 1];
			
				requiredEnergy.text = "" + ProgressionHuntManagerR4.EnergyNeeded[ProShopManager.ProgressionHuntNumberR4 - 1];
			}
		}
		else if (ProgreassionHunt && ProShopManager.ProgressionHuntNumberR3 == 0)
		{

			// With no progression hunt yet, fixed first-hunt texts are shown. This branch changes
			// no gear flags, alerts, costs or button selection, so those keep their last values.
			HuntName.text = "#1 Day Hunt";
			
			objective.text = "Kill one deer for Venison";
				
			difficultyLevel.text = "Stalk: Easy shot";
			
			rewardCash.text = "250";

			rewardGold.text = "76";
	
			requiredEnergy.text = "" + 1;
			
		}
		else if (CashHunt)
		{
			// Cash hunt, reached only when neither progression branch ran. It selects button 2 and
			// fills the labels from the area's cash tables at cash_hunt_numberR3 or R4 minus one,
			// with an XP reward of 0. The gear checks that follow compare against the last
			// recommendations set, which outside tournaments come from the progression tables
			// above.
			MissionManager.Hunt_type = 2;
			
			SelectMissionButton(Hunt_type);
			
			string killTypeR3 = string.Empty;
			
			if (SnapToCenter.currentArea == 1)
			{
				
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				HuntName.text = HuntListStringCSVR3.CashHuntName[ProShopManager.cash_hunt_numberR3 - 1];
		
				requiredEnergy.text = "" + HuntListStringCSVR3.CashHuntEnergyNeeded[ProShopManager.cash_hunt_numberR3 - 1];
				
				objective.text = HuntListStringCSVR3.CashHuntObjective[ProShopManager.cash_hunt_numberR3 - 1];
			
				difficultyLevel.text = HuntListStringCSVR3.CashHuntDifficultyLevel[ProShopManager.cash_hunt_numberR3 - 1];
				
				rewardCash.text = HuntListStringCSVR3.CashHuntMoney[ProShopManager.cash_hunt_numberR3 - 1];

				rewardGold.text = "0";
				
				
				// In areas 1 and 2 the kill type stays empty, so thermal is hidden there.
				killTypeR3 = HuntListStringCSVR3.CashHuntKillType[ProShopManager.cash_hunt_numberR3 - 1];
				
				
			}
			
			if (SnapToCenter.currentArea == 4)
			{
				HuntName.text = HuntListStringCSVR4.CashHuntName[ProShopManager.cash_hunt_numberR4 - 1];
		
				requiredEnergy.text = "" + HuntListStringCSVR4.CashHuntEnergyNeeded[ProShopManager.cash_hunt_numberR4 - 1];
				
				objective.text = HuntListStringCSVR4.CashHuntObjective[ProShopManager.cash_hunt_numberR4 - 1];
			
				difficultyLevel.text = HuntListStringCSVR4.CashHuntDifficultyLevel[ProShopManager.cash_hunt_numberR4 - 1];
				
				rewardCash.text = HuntListStringCSVR4.CashHuntMoney[ProShopManager.cash_hunt_numberR4 - 1];

				rewardGold.text = "0";
				
				
				killTypeR3 = HuntListStringCSVR4.CashHuntKillType[ProShopManager.cash_hunt_numberR4 - 1];

				
			}
			
			// Same thermal rule as the progression branch, applied to the cash hunt's kill type.
			if (killTypeR3.Contains("lung") || killTypeR3.Contains("heart"))
			{
				recomendedGearThermal.SetActive(true);
				
				thermalAlert.SetActive(true);
				
				if (ProShopManager.thermalBatteryCount > 0)
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 7;
					
					MissionManager.canClickThermal = false;
				}
				else
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickThermal = true;
				}
			}
			else
			{
				recomendedGearThermal.SetActive(false);
				
				thermalAlert.SetActive(false);
			}
		
		

  			// The bow, arrow and camo checks repeat the progression ones, area by area. This
  			// branch does not raise RecomendedGearNotSelected, so a cash hunt step by itself arms
  			// no prompt.
  			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
					
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
		
		
			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			
			// Camouflage again only for areas 3 and 4, read from the shop's camouflageEquipped
			// slot.
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.CamoID[ProShopManager.camouflageEquipped - 1]) >= ProShopManager.recomendedCamo)
				{
					camoUpgradeCost = 0;
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickCamo = false;
				}
				else
				{
					try
					{ 
						camoUpgradeCost = int.Parse (Storage.CamoPrice_Gold[ProShopManager.recomendedCamo - 1]);
					}
					catch (Exception e)
					{
						camoUpgradeCost = 0;
					}
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickCamo = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.CamoID[ProShopManager.camouflageEquipped - 1]) >= ProShopManager.recomendedCamo)
				{
					camoUpgradeCost = 0;
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickCamo = false;
				}
				else
				{
					try
					{ 
						camoUpgradeCost = int.Parse (Storage.CamoPrice_Gold[ProShopManager.recomendedCamo - 1]);
					}
					catch (Exception e)
					{
						camoUpgradeCost = 0;
					}
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 6;

					MissionManager.canClickCamo = true;
				}
			}
		}
		else if (InvitationHunt)
		{
			// Invitational hunt. It selects button 3 and fills the labels from the invitational
			// tables at Invitational_Hunt_NumberR3 or R4 minus one. The cash reward is 0 and the
			// XP reward comes from the table.
			MissionManager.Hunt_type = 3;
			
			SelectMissionButton(Hunt_type);
			
			string killTypeR3 = string.Empty;
			
			if (SnapToCenter.currentArea == 1)
			{
				
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				HuntName.text = HuntListStringCSVR3.InvitationalHuntName[ProShopManager.Invitational_Hunt_NumberR3 - 1];
		
				requiredEnergy.text = "" + HuntListStringCSVR3.InvitationalHuntEnergyNeeded[ProShopManager.Invitational_Hunt_NumberR3 - 1];
				
				objective.text = HuntListStringCSVR3.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR3 - 1];
			
				difficultyLevel.text = HuntListStringCSVR3.InvitationalHuntDifficultyLevel[ProShopManager.Invitational_Hunt_NumberR3 - 1];
				
				rewardCash.text = "0";
				
				killTypeR3 = HuntListStringCSVR3.InvitationalKillType[ProShopManager.Invitational_Hunt_NumberR3 - 1];

				rewardGold.text = HuntListStringCSVR3.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR3 - 1];
			}
			
			if (SnapToCenter.currentArea == 4)
			{
				HuntName.text = "" + HuntListStringCSVR4.InvitationalHuntName[ProShopManager.Invitational_Hunt_NumberR4 - 1];
		
				requiredEnergy.text = HuntListStringCSVR4.InvitationalHuntEnergyNeeded[ProShopManager.Invitational_Hunt_NumberR4 - 1];
				
				objective.text = HuntListStringCSVR4.InvitationalHuntObjective[ProShopManager.Invitational_Hunt_NumberR4 - 1];
			
				difficultyLevel.text = HuntListStringCSVR4.InvitationalHuntDifficultyLevel[ProShopManager.Invitational_Hunt_NumberR4 - 1];
				
				rewardCash.text = "0";
				
				killTypeR3 = HuntListStringCSVR4.InvitationalKillType[ProShopManager.Invitational_Hunt_NumberR4 - 1];

				rewardGold.text = HuntListStringCSVR4.InvitationalHuntXPReward[ProShopManager.Invitational_Hunt_NumberR4 - 1];
			}
			
			// Same lung or heart thermal rule, applied to the invitational kill type; it stays
			// empty in areas 1 and 2.
			if (killTypeR3.Contains("lung") || killTypeR3.Contains("heart"))
			{
				recomendedGearThermal.SetActive(true);
				
				thermalAlert.SetActive(true);
				
				if (ProShopManager.thermalBatteryCount > 0)
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 7;
					
					MissionManager.canClickThermal = false;
				}
				else
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickThermal = true;
				}
			}
			else
			{
				recomendedGearThermal.SetActive(false);
				
				thermalAlert.SetActive(false);
			}

			
  			// Bow and arrow checks match the other modes. As in the cash branch, nothing here
  			// raises RecomendedGearNotSelected.
  			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
					
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.BowID[BowHunterMemory.GetBowEquipped() - 1]) >= ProShopManager.recomendedBow)
				{
					bowUpgradeCost = 0;
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					try
					{ 
						bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
					}
					catch (Exception e)
					{
						bowUpgradeCost = 0;
					}
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
				}
			}
		
		
		
			if (SnapToCenter.currentArea == 1)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 2)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e) 
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 3)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			if (SnapToCenter.currentArea == 4)
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) >= ProShopManager.recomendedArrow)
				{
					arrowUpgradeCost = 0;
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					try
					{ 
						arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
					}
					catch (Exception e)
					{
						arrowUpgradeCost = 0;
					}
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
				}
			}
		
			
			// Here the camouflage check uses BowHunterMemory's saved camouflage, not the shop's
			// camouflageEquipped used in the other modes; none saved counts as outfit 1, as in
			// the shop's Start.
			if (SnapToCenter.currentArea == 3 || SnapToCenter.currentArea == 4)
			{
				// With GetCamouflageEquipped() returning 3, slot 2 is read; with 0 or 1, slot 0 is
				// read.
				if (int.Parse (Storage.CamoID[(BowHunterMemory.GetCamouflageEquipped() != 0 ? BowHunterMemory.GetCamouflageEquipped() : 1) - 1]) >= ProShopManager.recomendedCamo)
				{
					camoUpgradeCost = 0;
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickCamo = false;
				}
				else
				{
					try
					{ 
						camoUpgradeCost = int.Parse (Storage.CamoPrice_Gold[ProShopManager.recomendedCamo - 1]);
					}
					catch (Exception e)
					{
						camoUpgradeCost = 0;
					}
					
					camoAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickCamo = true;
				}
			}
		}
		else if (TournamentHunt)
		{
			// Tournament hunt, selecting button 4. The day is the first of isTournamentDay1, 2 or
			// 3 equal to "YES", and every per-hunt list is indexed by GetTournamentHuntNum() - 1,
			// so hunt 1 reads entry 0. With no day flag set, the kill type stays empty and the bow
			// and arrow checks are skipped.
			MissionManager.Hunt_type = 4;
			
			SelectMissionButton(Hunt_type);
			
			string killTypeR3 = string.Empty;
			
			string killTypeTournament = string.Empty;
			
			if (FullTournamentInitializer.isTournamentDay1 == "YES")
			{
				killTypeTournament = FullTournamentParser.day1KillTypes[BowHunterMemory.GetTournamentHuntNum() - 1];
			}
					
			else if (FullTournamentInitializer.isTournamentDay2 == "YES")
			{
				killTypeTournament = FullTournamentParser.day2KillTypes[BowHunterMemory.GetTournamentHuntNum() - 1];
			}
				
			else if (FullTournamentInitializer.isTournamentDay3 == "YES")
			{
				killTypeTournament = FullTournamentParser.day3KillTypes[BowHunterMemory.GetTournamentHuntNum() - 1];
			}

			// Thermal rule as elsewhere. Here, a missing battery also prices the thermal upgrade
			// from Acessories_Gold[2].
			if (killTypeTournament.Contains("lung") || killTypeTournament.Contains("heart"))
			{
				recomendedGearThermal.SetActive(true);
				
				thermalAlert.SetActive(true);
				
				if (ProShopManager.thermalBatteryCount > 0)
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 7;
					
					MissionManager.canClickThermal = false;
					
				}
				else
				{
					thermalAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickThermal = true;
					
					thermalUpgradeCost = int.Parse (Storage.Acessories_Gold[2]);
				}
			}
			else
			{
				recomendedGearThermal.SetActive(false);
				
				thermalAlert.SetActive(false);
			}

			
			// The tournament bow check uses ProShopManager.SelectedBow and compares it directly
			// with the day's suggestion. The recommendation and cost are set only when the bow is
			// short, and the price parse has no fallback, so an unreadable price throws. When the
			// bow is good enough, bowUpgradeCost keeps its previous value.
			if (FullTournamentInitializer.isTournamentDay1 == "YES")
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) 
					>= FullTournamentParser.day1BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
					
					// The recommendation is copied into the shop only when short, so the upgrade
					// prompt and its cost point at the day's suggestion.
					ProShopManager.recomendedBow = FullTournamentParser.day1BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
				}
			}
					
			else if (FullTournamentInitializer.isTournamentDay2 == "YES")
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) 
					>= FullTournamentParser.day2BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
					
					ProShopManager.recomendedBow = FullTournamentParser.day2BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
				}
			}
				
			else if (FullTournamentInitializer.isTournamentDay3 == "YES")
			{
				if (int.Parse (Storage.BowID[ProShopManager.SelectedBow - 1]) 
					>= FullTournamentParser.day3BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					bowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickBow = false;
				}
				else
				{
					
					bowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickBow = true;
					
					ProShopManager.recomendedBow = FullTournamentParser.day3BowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					bowUpgradeCost = int.Parse (Storage.BowPrice_Gold[ProShopManager.recomendedBow - 1]);
				}
			}
		
		
			// Arrow check with the same shape. No camouflage check runs in tournaments, so
			// canClickCamo keeps its last value.
			if (FullTournamentInitializer.isTournamentDay1 == "YES")
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) 
					>= FullTournamentParser.day1ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
					
					ProShopManager.recomendedArrow = FullTournamentParser.day1ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
				}
			}
		
			else if (FullTournamentInitializer.isTournamentDay2 == "YES")
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) 
					>= FullTournamentParser.day2ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
					
					ProShopManager.recomendedArrow = FullTournamentParser.day2ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
				}
			}
		
			else if (FullTournamentInitializer.isTournamentDay3 == "YES")
			{
				if (int.Parse (Storage.ArrowID[ProShopManager.arrowEquipped - 1]) 
					>= FullTournamentParser.day3ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1])
				{
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 7; 
					
					MissionManager.canClickArrow = false;
				}
				else
				{
					
					arrowAlert.GetComponent<tk2dSprite>().spriteId = 6;
					
					MissionManager.canClickArrow = true;
					
					ProShopManager.recomendedArrow = FullTournamentParser.day3ArrowSuggestions[BowHunterMemory.GetTournamentHuntNum() - 1];
						
					arrowUpgradeCost = int.Parse (Storage.ArrowPrice_Gold[ProShopManager.recomendedArrow - 1]);
				}
			}
		
		
			// As in the progression branch, any short item during level selection raises the flag
			// for the next step.
			if (MissionManager.canClickBow || MissionManager.canClickArrow || MissionManager.canClickThermal
				|| MissionManager.canClickCamo || MissionManager.canClickUtility)
			{
				if (ProShopManager.isLevelSelection)
				{
					ProShopManager.RecomendedGearNotSelected = true;
				}
			}
			
			// Labels are filled only while tournament1IsLive is 1. Energy is always 1 and both
			// rewards are blank. Difficulty 1, 2 and 3 map to Easy, Medium and Hard; any other
			// value leaves the previous text. Example: day 2, hunt 3 with day2HuntNums 5 shows
			// "Day 2 Hunt 3 of 5" and description entry 2.
			if (FullTournamentInitializer.tournament1IsLive == 1)
			{
				if (FullTournamentInitializer.isTournamentDay1 == "YES")
				{
					HuntName.text = "Day 1 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day1HuntNums;

					requiredEnergy.text = "" + 1;
			
					objective.text = FullTournamentParser.day1ShortDescriptions[BowHunterMemory.GetTournamentHuntNum() - 1];
				
					if (FullTournamentParser.day1DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 1)
					{
						difficultyLevel.text = "Easy";
					}
				
					if (FullTournamentParser.day1DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 2)
					{
						difficultyLevel.text = "Medium";
					}
				
					if (FullTournamentParser.day1DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 3)
					{
						difficultyLevel.text = "Hard";
					}

					rewardCash.text = "";

					rewardGold.text = "";
				}
			
				else if (FullTournamentInitializer.isTournamentDay2 == "YES")
				{
					HuntName.text = "Day 2 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day2HuntNums;

					requiredEnergy.text = "" + 1;
			
					objective.text = FullTournamentParser.day2ShortDescriptions[BowHunterMemory.GetTournamentHuntNum() - 1];
				
					if (FullTournamentParser.day2DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 1)
					{
						difficultyLevel.text = "Easy";
					}
				
					if (FullTournamentParser.day2DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 2)
					{
						difficultyLevel.text = "Medium";
					}
				
					if (FullTournamentParser.day2DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 3)
					{
						difficultyLevel.text = "Hard";
					}

					rewardCash.text = "";

					rewardGold.text = "";
				}
			
				else if (FullTournamentInitializer.isTournamentDay3 == "YES")
				{
					HuntName.text = "Day 3 Hunt " + BowHunterMemory.GetTournamentHuntNum() + " of " + FullTournamentInitializer.day3HuntNums;

					requiredEnergy.text = "" + 1;
			
					objective.text = FullTournamentParser.day3ShortDescriptions[BowHunterMemory.GetTournamentHuntNum() - 1];
				
					if (FullTournamentParser.day3DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 1)
					{
						difficultyLevel.text = "Easy";
					}
				
					if (FullTournamentParser.day3DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 2)
					{
						difficultyLevel.text = "Medium";
					}
				
					if (FullTournamentParser.day3DifficultyLevels[BowHunterMemory.GetTournamentHuntNum() - 1] == 3)
					{
						difficultyLevel.text = "Hard";
					}

					rewardCash.text = "";

					rewardGold.text = "";
				}
			
			}
		}
	}
	
	/// <summary>
	/// Selects the button at index hunt - 1 and clears all the others, so at most one is marked;
	/// hunt 2 selects AllHuntButton[1]. A value outside 1 to Length clears every button. The loop
	/// variable shadows the class field i, which is left untouched.
	/// </summary>
	public void SelectMissionButton(int hunt)
	{
		
		for (int i = 0; i < AllHuntButton.Length; i++)
		{
			if (i == hunt - 1)
			{
				AllHuntButton[i].GetComponent<MissionButtonStatus>().isSelected = true;
			}
			else
			{
				AllHuntButton[i].GetComponent<MissionButtonStatus>().isSelected = false;
			}
		}
	}
}
