/*
 * Keeps a per-bow wear value and a hunt counter for bows numbered 1 to 35, mirrored in static
 * fields and persisted through BowHunterMemory getters and setters. Start and every Update reload
 * all seventy values from BowHunterMemory, so the statics follow whatever was last written there.
 * When ProShopManager.isLevelSelection and showBowDecay are both true, Update checks the equipped
 * bow once and sets ProShopManager.show_bowDecay_prompt. Three static methods change the stored
 * values. SetBowDecayLevelEnd counts levels and adds wear, SetBowDecay removes one step of wear,
 * and SetBowFullRepair clears both values for a bow.
 */
using UnityEngine;
/// <summary>
/// Only the Unity Start and Update callbacks need an instance in a scene. The three static methods
/// can be called with no BowDecay component present, but the static copies are then refreshed only
/// when they assign them themselves.
/// </summary>
public class BowDecay : MonoBehaviour
{
	/// <summary>
	/// Wear per bow, indexed by the number in the field name. Values this class writes stay between
	/// 0 and 60, moving in steps of 20 or clamping at either end. Update treats any value above
	/// zero as wear worth prompting about.
	/// </summary>
	public static int bow1Damage=0;
	public static int bow2Damage=0;
	public static int bow3Damage=0;
	public static int bow4Damage=0;
	public static int bow5Damage=0;
	public static int bow6Damage=0;
	public static int bow7Damage=0;
	public static int bow8Damage=0;
	public static int bow9Damage=0;
	public static int bow10Damage=0;
	public static int bow11Damage=0;
	public static int bow12Damage=0;
	public static int bow13Damage=0;
	public static int bow14Damage=0;
	public static int bow15Damage=0;
	public static int bow16Damage=0;
	public static int bow17Damage=0;
	public static int bow18Damage=0;
	public static int bow19Damage=0;
	public static int bow20Damage=0;
	public static int bow21Damage=0;
	public static int bow22Damage=0;
	public static int bow23Damage=0;
	public static int bow24Damage=0;
	public static int bow25Damage=0;
	public static int bow26Damage=0;
	public static int bow27Damage=0;
	public static int bow28Damage=0;
	public static int bow29Damage=0;
	public static int bow30Damage=0;
	public static int bow31Damage=0;
	public static int bow32Damage=0;
	public static int bow33Damage=0;
	public static int bow34Damage=0;
	public static int bow35Damage=0;
	/// <summary>
	/// Levels counted per bow since its counter was last reset. SetBowDecayLevelEnd adds one per
	/// call, SetBowDecay sets it back to 2 and SetBowFullRepair stores 0. Wear is only added, and
	/// the prompt only raised, once a counter reaches 5.
	/// </summary>
	public static int bow1HuntNumber=0;
	public static int bow2HuntNumber=0;
	public static int bow3HuntNumber=0;
	public static int bow4HuntNumber=0;
	public static int bow5HuntNumber=0;
	public static int bow6HuntNumber=0;
	public static int bow7HuntNumber=0;
	public static int bow8HuntNumber=0;
	public static int bow9HuntNumber=0;
	public static int bow10HuntNumber=0;
	public static int bow11HuntNumber=0;
	public static int bow12HuntNumber=0;
	public static int bow13HuntNumber=0;
	public static int bow14HuntNumber=0;
	public static int bow15HuntNumber=0;
	public static int bow16HuntNumber=0;
	public static int bow17HuntNumber=0;
	public static int bow18HuntNumber=0;
	public static int bow19HuntNumber=0;
	public static int bow20HuntNumber=0;
	public static int bow21HuntNumber=0;
	public static int bow22HuntNumber=0;
	public static int bow23HuntNumber=0;
	public static int bow24HuntNumber=0;
	public static int bow25HuntNumber=0;
	public static int bow26HuntNumber=0;
	public static int bow27HuntNumber=0;
	public static int bow28HuntNumber=0;
	public static int bow29HuntNumber=0;
	public static int bow30HuntNumber=0;
	public static int bow31HuntNumber=0;
	public static int bow32HuntNumber=0;
	public static int bow33HuntNumber=0;
	public static int bow34HuntNumber=0;
	public static int bow35HuntNumber=0;
	/// <summary>
	/// One-shot request for Update to evaluate the equipped bow. Nothing in this class sets it to
	/// true, and Update clears it on every branch, so each raise produces at most one evaluation.
	/// </summary>
	public static bool showBowDecay = false;

	private static int bowDecayHuntNumber=0;

	/// <summary>
	/// Fills every static copy from BowHunterMemory at startup, so other scripts reading these
	/// fields see stored values before this component's first Update runs.
	/// </summary>
	void Start () 
	{
		// The conditional returns the stored value whether or not it is zero. A bow with no saved
		// wear therefore starts at 0, the same value as the field initialiser.
		bow1Damage=BowHunterMemory.GetBow1Decay()!=0?BowHunterMemory.GetBow1Decay():0;
		bow2Damage=BowHunterMemory.GetBow2Decay()!=0?BowHunterMemory.GetBow2Decay():0;
		bow3Damage=BowHunterMemory.GetBow3Decay()!=0?BowHunterMemory.GetBow3Decay():0;
		bow4Damage=BowHunterMemory.GetBow4Decay()!=0?BowHunterMemory.GetBow4Decay():0;
		bow5Damage=BowHunterMemory.GetBow5Decay()!=0?BowHunterMemory.GetBow5Decay():0;
		bow6Damage=BowHunterMemory.GetBow6Decay()!=0?BowHunterMemory.GetBow6Decay():0;
		bow7Damage=BowHunterMemory.GetBow7Decay()!=0?BowHunterMemory.GetBow7Decay():0;
		bow8Damage=BowHunterMemory.GetBow8Decay()!=0?BowHunterMemory.GetBow8Decay():0;
		bow9Damage=BowHunterMemory.GetBow9Decay()!=0?BowHunterMemory.GetBow9Decay():0;
		bow10Damage=BowHunterMemory.GetBow10Decay()!=0?BowHunterMemory.GetBow10Decay():0;
		bow11Damage=BowHunterMemory.GetBow11Decay()!=0?BowHunterMemory.GetBow11Decay():0;
		bow12Damage=BowHunterMemory.GetBow12Decay()!=0?BowHunterMemory.GetBow12Decay():0;
		bow13Damage=BowHunterMemory.GetBow13Decay()!=0?BowHunterMemory.GetBow13Decay():0;
		bow14Damage=BowHunterMemory.GetBow14Decay()!=0?BowHunterMemory.GetBow14Decay():0;
		bow15Damage=BowHunterMemory.GetBow15Decay()!=0?BowHunterMemory.GetBow15Decay():0;
		bow16Damage=BowHunterMemory.GetBow16Decay()!=0?BowHunterMemory.GetBow16Decay():0;
		bow17Damage=BowHunterMemory.GetBow17Decay()!=0?BowHunterMemory.GetBow17Decay():0;
		bow18Damage=BowHunterMemory.GetBow18Decay()!=0?BowHunterMemory.GetBow18Decay():0;
		bow19Damage=BowHunterMemory.GetBow19Decay()!=0?BowHunterMemory.GetBow19Decay():0;
		bow20Damage=BowHunterMemory.GetBow20Decay()!=0?BowHunterMemory.GetBow20Decay():0;
		bow21Damage=BowHunterMemory.GetBow21Decay()!=0?BowHunterMemory.GetBow21Decay():0;
		bow22Damage=BowHunterMemory.GetBow22Decay()!=0?BowHunterMemory.GetBow22Decay():0;
		bow23Damage=BowHunterMemory.GetBow23Decay()!=0?BowHunterMemory.GetBow23Decay():0;
		bow24Damage=BowHunterMemory.GetBow24Decay()!=0?BowHunterMemory.GetBow24Decay():0;
		bow25Damage=BowHunterMemory.GetBow25Decay()!=0?BowHunterMemory.GetBow25Decay():0;
		bow26Damage=BowHunterMemory.GetBow26Decay()!=0?BowHunterMemory.GetBow26Decay():0;
		bow27Damage=BowHunterMemory.GetBow27Decay()!=0?BowHunterMemory.GetBow27Decay():0;
		bow28Damage=BowHunterMemory.GetBow28Decay()!=0?BowHunterMemory.GetBow28Decay():0;
		bow29Damage=BowHunterMemory.GetBow29Decay()!=0?BowHunterMemory.GetBow29Decay():0;
		bow30Damage=BowHunterMemory.GetBow30Decay()!=0?BowHunterMemory.GetBow30Decay():0;
		bow31Damage=BowHunterMemory.GetBow31Decay()!=0?BowHunterMemory.GetBow31Decay():0;
		bow32Damage=BowHunterMemory.GetBow32Decay()!=0?BowHunterMemory.GetBow32Decay():0;
		bow33Damage=BowHunterMemory.GetBow33Decay()!=0?BowHunterMemory.GetBow33Decay():0;
		bow34Damage=BowHunterMemory.GetBow34Decay()!=0?BowHunterMemory.GetBow34Decay():0;
		bow35Damage=BowHunterMemory.GetBow35Decay()!=0?BowHunterMemory.GetBow35Decay():0;

		// Hunt counters load the same way as the wear values. A bow never recorded reads as
		// whatever the getter returns for it, which the Update check then compares against 5.
		bow1HuntNumber = BowHunterMemory.GetBow1DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow1DecayHuntNumber ():0;
		bow2HuntNumber = BowHunterMemory.GetBow2DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow2DecayHuntNumber ():0;
		bow3HuntNumber = BowHunterMemory.GetBow3DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow3DecayHuntNumber ():0;
		bow4HuntNumber = BowHunterMemory.GetBow4DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow4DecayHuntNumber ():0;
		bow5HuntNumber = BowHunterMemory.GetBow5DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow5DecayHuntNumber ():0;
		bow6HuntNumber = BowHunterMemory.GetBow6DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow6DecayHuntNumber ():0;
		bow7HuntNumber = BowHunterMemory.GetBow7DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow7DecayHuntNumber ():0;
		bow8HuntNumber = BowHunterMemory.GetBow8DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow8DecayHuntNumber ():0;
		bow9HuntNumber = BowHunterMemory.GetBow9DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow9DecayHuntNumber ():0;
		bow10HuntNumber = BowHunterMemory.GetBow10DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow10DecayHuntNumber ():0;
		bow11HuntNumber = BowHunterMemory.GetBow11DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow11DecayHuntNumber ():0;
		bow12HuntNumber = BowHunterMemory.GetBow12DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow12DecayHuntNumber ():0;
		bow13HuntNumber = BowHunterMemory.GetBow13DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow13DecayHuntNumber ():0;
		bow14HuntNumber = BowHunterMemory.GetBow14DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow14DecayHuntNumber ():0;
		bow15HuntNumber = BowHunterMemory.GetBow15DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow15DecayHuntNumber ():0;
		bow16HuntNumber = BowHunterMemory.GetBow16DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow16DecayHuntNumber ():0;
		bow17HuntNumber = BowHunterMemory.GetBow17DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow17DecayHuntNumber ():0;
		bow18HuntNumber = BowHunterMemory.GetBow18DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow18DecayHuntNumber ():0;
		bow19HuntNumber = BowHunterMemory.GetBow19DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow19DecayHuntNumber ():0;
		bow20HuntNumber = BowHunterMemory.GetBow20DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow20DecayHuntNumber ():0;
		bow21HuntNumber = BowHunterMemory.GetBow21DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow21DecayHuntNumber ():0;
		bow22HuntNumber = BowHunterMemory.GetBow22DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow22DecayHuntNumber ():0;
		bow23HuntNumber = BowHunterMemory.GetBow23DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow23DecayHuntNumber ():0;
		bow24HuntNumber = BowHunterMemory.GetBow24DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow24DecayHuntNumber ():0;
		bow25HuntNumber = BowHunterMemory.GetBow25DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow25DecayHuntNumber ():0;
		bow26HuntNumber = BowHunterMemory.GetBow26DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow26DecayHuntNumber ():0;
		bow27HuntNumber = BowHunterMemory.GetBow27DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow27DecayHuntNumber ():0;
		bow28HuntNumber = BowHunterMemory.GetBow28DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow28DecayHuntNumber ():0;
		bow29HuntNumber = BowHunterMemory.GetBow29DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow29DecayHuntNumber ():0;
		bow30HuntNumber = BowHunterMemory.GetBow30DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow30DecayHuntNumber ():0;
		bow31HuntNumber = BowHunterMemory.GetBow31DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow31DecayHuntNumber ():0;
		bow32HuntNumber = BowHunterMemory.GetBow32DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow32DecayHuntNumber ():0;
		bow33HuntNumber = BowHunterMemory.GetBow33DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow33DecayHuntNumber ():0;
		bow34HuntNumber = BowHunterMemory.GetBow34DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow34DecayHuntNumber ():0;
		bow35HuntNumber = BowHunterMemory.GetBow35DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow35DecayHuntNumber ():0;

		bowDecayHuntNumber = 0;



	}
	
	
	/// <summary>
	/// Runs every frame. It first resynchronises all statics from BowHunterMemory, then, when
	/// asked, decides whether the level selection screen should show the decay prompt for the bow
	/// currently equipped.
	/// </summary>
	void Update () 
	{
		// The reload is needed because SetBowFullRepair writes only to BowHunterMemory and leaves
		// the static copies unchanged. Without this pass, a fully repaired bow would keep its old
		// wear in the statics and could still trigger the prompt.
		bow1Damage=BowHunterMemory.GetBow1Decay()!=0?BowHunterMemory.GetBow1Decay():0;
		bow2Damage=BowHunterMemory.GetBow2Decay()!=0?BowHunterMemory.GetBow2Decay():0;
		bow3Damage=BowHunterMemory.GetBow3Decay()!=0?BowHunterMemory.GetBow3Decay():0;
		bow4Damage=BowHunterMemory.GetBow4Decay()!=0?BowHunterMemory.GetBow4Decay():0;
		bow5Damage=BowHunterMemory.GetBow5Decay()!=0?BowHunterMemory.GetBow5Decay():0;
		bow6Damage=BowHunterMemory.GetBow6Decay()!=0?BowHunterMemory.GetBow6Decay():0;
		bow7Damage=BowHunterMemory.GetBow7Decay()!=0?BowHunterMemory.GetBow7Decay():0;
		bow8Damage=BowHunterMemory.GetBow8Decay()!=0?BowHunterMemory.GetBow8Decay():0;
		bow9Damage=BowHunterMemory.GetBow9Decay()!=0?BowHunterMemory.GetBow9Decay():0;
		bow10Damage=BowHunterMemory.GetBow10Decay()!=0?BowHunterMemory.GetBow10Decay():0;
		bow11Damage=BowHunterMemory.GetBow11Decay()!=0?BowHunterMemory.GetBow11Decay():0;
		bow12Damage=BowHunterMemory.GetBow12Decay()!=0?BowHunterMemory.GetBow12Decay():0;
		bow13Damage=BowHunterMemory.GetBow13Decay()!=0?BowHunterMemory.GetBow13Decay():0;
		bow14Damage=BowHunterMemory.GetBow14Decay()!=0?BowHunterMemory.GetBow14Decay():0;
		bow15Damage=BowHunterMemory.GetBow15Decay()!=0?BowHunterMemory.GetBow15Decay():0;
		bow16Damage=BowHunterMemory.GetBow16Decay()!=0?BowHunterMemory.GetBow16Decay():0;
		bow17Damage=BowHunterMemory.GetBow17Decay()!=0?BowHunterMemory.GetBow17Decay():0;
		bow18Damage=BowHunterMemory.GetBow18Decay()!=0?BowHunterMemory.GetBow18Decay():0;
		bow19Damage=BowHunterMemory.GetBow19Decay()!=0?BowHunterMemory.GetBow19Decay():0;
		bow20Damage=BowHunterMemory.GetBow20Decay()!=0?BowHunterMemory.GetBow20Decay():0;
		bow21Damage=BowHunterMemory.GetBow21Decay()!=0?BowHunterMemory.GetBow21Decay():0;
		bow22Damage=BowHunterMemory.GetBow22Decay()!=0?BowHunterMemory.GetBow22Decay():0;
		bow23Damage=BowHunterMemory.GetBow23Decay()!=0?BowHunterMemory.GetBow23Decay():0;
		bow24Damage=BowHunterMemory.GetBow24Decay()!=0?BowHunterMemory.GetBow24Decay():0;
		bow25Damage=BowHunterMemory.GetBow25Decay()!=0?BowHunterMemory.GetBow25Decay():0;
		bow26Damage=BowHunterMemory.GetBow26Decay()!=0?BowHunterMemory.GetBow26Decay():0;
		bow27Damage=BowHunterMemory.GetBow27Decay()!=0?BowHunterMemory.GetBow27Decay():0;
		bow28Damage=BowHunterMemory.GetBow28Decay()!=0?BowHunterMemory.GetBow28Decay():0;
		bow29Damage=BowHunterMemory.GetBow29Decay()!=0?BowHunterMemory.GetBow29Decay():0;
		bow30Damage=BowHunterMemory.GetBow30Decay()!=0?BowHunterMemory.GetBow30Decay():0;
		bow31Damage=BowHunterMemory.GetBow31Decay()!=0?BowHunterMemory.GetBow31Decay():0;
		bow32Damage=BowHunterMemory.GetBow32Decay()!=0?BowHunterMemory.GetBow32Decay():0;
		bow33Damage=BowHunterMemory.GetBow33Decay()!=0?BowHunterMemory.GetBow33Decay():0;
		bow34Damage=BowHunterMemory.GetBow34Decay()!=0?BowHunterMemory.GetBow34Decay():0;
		bow35Damage=BowHunterMemory.GetBow35Decay()!=0?BowHunterMemory.GetBow35Decay():0;

		// Counters are reloaded after the wear values. The check below therefore compares two
		// values read in the same frame, which keeps a reset counter from being paired with old
		// wear.
		bow1HuntNumber = BowHunterMemory.GetBow1DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow1DecayHuntNumber ():0;
		bow2HuntNumber = BowHunterMemory.GetBow2DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow2DecayHuntNumber ():0;
		bow3HuntNumber = BowHunterMemory.GetBow3DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow3DecayHuntNumber ():0;
		bow4HuntNumber = BowHunterMemory.GetBow4DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow4DecayHuntNumber ():0;
		bow5HuntNumber = BowHunterMemory.GetBow5DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow5DecayHuntNumber ():0;
		bow6HuntNumber = BowHunterMemory.GetBow6DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow6DecayHuntNumber ():0;
		bow7HuntNumber = BowHunterMemory.GetBow7DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow7DecayHuntNumber ():0;
		bow8HuntNumber = BowHunterMemory.GetBow8DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow8DecayHuntNumber ():0;
		bow9HuntNumber = BowHunterMemory.GetBow9DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow9DecayHuntNumber ():0;
		bow10HuntNumber = BowHunterMemory.GetBow10DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow10DecayHuntNumber ():0;
		bow11HuntNumber = BowHunterMemory.GetBow11DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow11DecayHuntNumber ():0;
		bow12HuntNumber = BowHunterMemory.GetBow12DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow12DecayHuntNumber ():0;
		bow13HuntNumber = BowHunterMemory.GetBow13DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow13DecayHuntNumber ():0;
		bow14HuntNumber = BowHunterMemory.GetBow14DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow14DecayHuntNumber ():0;
		bow15HuntNumber = BowHunterMemory.GetBow15DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow15DecayHuntNumber ():0;
		bow16HuntNumber = BowHunterMemory.GetBow16DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow16DecayHuntNumber ():0;
		bow17HuntNumber = BowHunterMemory.GetBow17DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow17DecayHuntNumber ():0;
		bow18HuntNumber = BowHunterMemory.GetBow18DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow18DecayHuntNumber ():0;
		bow19HuntNumber = BowHunterMemory.GetBow19DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow19DecayHuntNumber ():0;
		bow20HuntNumber = BowHunterMemory.GetBow20DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow20DecayHuntNumber ():0;
		bow21HuntNumber = BowHunterMemory.GetBow21DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow21DecayHuntNumber ():0;
		bow22HuntNumber = BowHunterMemory.GetBow22DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow22DecayHuntNumber ():0;
		bow23HuntNumber = BowHunterMemory.GetBow23DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow23DecayHuntNumber ():0;
		bow24HuntNumber = BowHunterMemory.GetBow24DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow24DecayHuntNumber ():0;
		bow25HuntNumber = BowHunterMemory.GetBow25DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow25DecayHuntNumber ():0;
		bow26HuntNumber = BowHunterMemory.GetBow26DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow26DecayHuntNumber ():0;
		bow27HuntNumber = BowHunterMemory.GetBow27DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow27DecayHuntNumber ():0;
		bow28HuntNumber = BowHunterMemory.GetBow28DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow28DecayHuntNumber ():0;
		bow29HuntNumber = BowHunterMemory.GetBow29DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow29DecayHuntNumber ():0;
		bow30HuntNumber = BowHunterMemory.GetBow30DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow30DecayHuntNumber ():0;
		bow31HuntNumber = BowHunterMemory.GetBow31DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow31DecayHuntNumber ():0;
		bow32HuntNumber = BowHunterMemory.GetBow32DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow32DecayHuntNumber ():0;
		bow33HuntNumber = BowHunterMemory.GetBow33DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow33DecayHuntNumber ():0;
		bow34HuntNumber = BowHunterMemory.GetBow34DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow34DecayHuntNumber ():0;
		bow35HuntNumber = BowHunterMemory.GetBow35DecayHuntNumber ()!=0 ? BowHunterMemory.GetBow35DecayHuntNumber ():0;

		bowDecayHuntNumber = 0;



		// Both conditions are required. Outside the level selection screen, or without a pending
		// request, the prompt flag is left exactly as it was.
		if(ProShopManager.isLevelSelection && showBowDecay)
		{
			// The equipped bow number picks which pair of statics is tested. Numbers outside 1 to
			// 35 fall through to the default branch, which hides the prompt.
			switch(BowHunterMemory.GetBowEquipped())
			{
			// Example: a counter of 5 with wear 20 shows the prompt. A counter of 5 with wear 0,
			// or a counter of 4 with wear 40, hides it.
			case 1:
				if(bow1HuntNumber>=5 && bow1Damage>0)
				{
					// Clearing showBowDecay in the same step as raising the prompt makes the
					// decision once. Later frames leave show_bowDecay_prompt alone until another
					// request arrives.
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					// The else branch actively sets the prompt to false, so a prompt left over
					// from a previously equipped bow is hidden when the new bow fails the test.
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			// Bow 2 follows the same test as bow 1, using its own counter and wear fields that
			// were reloaded earlier in this frame.
			case 2:

				if(bow2HuntNumber>=5 && bow2Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 3:

				if(bow3HuntNumber>=5 && bow3Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 4:

				if(bow4HuntNumber>=5 && bow4Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 5:

				if(bow5HuntNumber>=5 && bow5Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 6:

				if(bow6HuntNumber>=5 && bow6Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 7:

				if(bow7HuntNumber>=5 && bow7Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 8:

				if(bow8HuntNumber>=5 && bow8Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 9:

				if(bow9HuntNumber>=5 && bow9Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 10:

				// Bow 10's test reads only bow10 fields. Changing one case has no effect on the
				// others, so a threshold change has to be repeated in every case.
				if(bow10HuntNumber>=5 && bow10Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 11:

				if(bow11HuntNumber>=5 && bow11Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 12:

				if(bow12HuntNumber>=5 && bow12Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 13:

				if(bow13HuntNumber>=5 && bow13Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 14:

				if(bow14HuntNumber>=5 && bow14Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 15:

				if(bow15HuntNumber>=5 && bow15Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 16:

				if(bow16HuntNumber>=5 && bow16Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 17:

				if(bow17HuntNumber>=5 && bow17Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 18:

				if(bow18HuntNumber>=5 && bow18Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 19:

				if(bow19HuntNumber>=5 && bow19Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 20:

				// Bow 20 is prompted under the same condition as the others: a counter of at least
				// 5 and wear above zero.
				if(bow20HuntNumber>=5 && bow20Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 21:

				if(bow21HuntNumber>=5 && bow21Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 22:

				if(bow22HuntNumber>=5 && bow22Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 23:

				if(bow23HuntNumber>=5 && bow23Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 24:

				if(bow24HuntNumber>=5 && bow24Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 25:

				if(bow25HuntNumber>=5 && bow25Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 26:

				if(bow26HuntNumber>=5 && bow26Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 27:

				if(bow27HuntNumber>=5 && bow27Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 28:

				if(bow28HuntNumber>=5 && bow28Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 29:

				if(bow29HuntNumber>=5 && bow29Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 30:

				if(bow30HuntNumber>=5 && bow30Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 31:

				if(bow31HuntNumber>=5 && bow31Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 32:

				if(bow32HuntNumber>=5 && bow32Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 33:

				if(bow33HuntNumber>=5 && bow33Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 34:

				if(bow34HuntNumber>=5 && bow34Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;

			case 35:

				// Bow 35 is the highest number any switch in this class handles.
				if(bow35HuntNumber>=5 && bow35Damage>0)
				{
					ProShopManager.show_bowDecay_prompt=true;
					showBowDecay=false;
				}
				else
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;



			// Equipped values of 0, negative numbers or anything above 35 land here. The prompt is
			// hidden and the request is consumed.
			default:
				{
					ProShopManager.show_bowDecay_prompt=false;
					showBowDecay=false;
				}
				break;
			}
		}


	}

	/// <summary>
	/// Removes one step of wear from a bow. Wear drops by 20, clamped at 0, and is saved, and the
	/// hunt counter is set to 2 both in the static copy and in BowHunterMemory. A bow with no wear
	/// is left completely unchanged, counter included. Numbers outside 1 to 35 do nothing. Unlike
	/// SetBowFullRepair, it works from the static wear copy, so it relies on the statics having
	/// been refreshed by Update or an earlier write.
	/// </summary>
	public static void SetBowDecay(int bowNumber)
	{
		switch (bowNumber)
		{
		// Example: wear 60 becomes 40 and is stored, and the counter becomes 2. The next two calls
		// to SetBowDecayLevelEnd raise it to 3 and then 4, and the third call reaches 5 and adds
		// 20, returning the wear to 60.
		case 1:

			if(bow1Damage>0)
			{
				// The subtraction can go below zero when the wear is not a multiple of 20, for
				// example 10 minus 20 gives -10.
				bow1Damage-=20;
				// Clamping keeps stored wear non-negative. Without it, a value like -10 would be
				// saved and would need an extra 20 at level end before Update counted the bow as
				// worn again.
				if(bow1Damage<0)
				{
					bow1Damage=0;
				}
				// The static copy is updated first and then persisted, so the static and the
				// stored value agree as soon as the call returns.
				BowHunterMemory.SetBow1Decay(bow1Damage);
				// A counter of 2 is below the threshold of 5, so right after a partial repair
				// Update will not prompt for this bow. Two further level ends leave it at 4, still
				// without a prompt.
				bow1HuntNumber=2;
				BowHunterMemory.SetBow1DecayHuntNumber(2);
			}


			break;
		case 2:

			// When bow 2's wear is 0, the whole block is skipped and the counter keeps its
			// previous value. A partial repair on an unworn bow therefore does not delay the next
			// wear step.
			if(bow2Damage>0)
			{
				bow2Damage-=20;
				if(bow2Damage<0)
				{
					bow2Damage=0;
				}
				BowHunterMemory.SetBow2Decay(bow2Damage);
				bow2HuntNumber=2;
				BowHunterMemory.SetBow2DecayHuntNumber(2);
			}

			break;
		case 3:

			// Example for bow 3: wear 40 becomes 20, is saved, and the counter drops to 2, hiding
			// the prompt until the counter climbs back to 5.
			if(bow3Damage>0)
			{
				bow3Damage-=20;
				if(bow3Damage<0)
				{
					bow3Damage=0;
				}
				BowHunterMemory.SetBow3Decay(bow3Damage);
				bow3HuntNumber=2;
				BowHunterMemory.SetBow3DecayHuntNumber(2);
			}
			break;
		case 4:

			if(bow4Damage>0)
			{
				bow4Damage-=20;
				if(bow4Damage<0)
				{
					bow4Damage=0;
				}
				BowHunterMemory.SetBow4Decay(bow4Damage);
				bow4HuntNumber=2;
				BowHunterMemory.SetBow4DecayHuntNumber(2);
			}
			break;
		case 5:

			if(bow5Damage>0)
			{
				bow5Damage-=20;
				if(bow5Damage<0)
				{
					bow5Damage=0;
				}
				BowHunterMemory.SetBow5Decay(bow5Damage);
				bow5HuntNumber=2;
				BowHunterMemory.SetBow5DecayHuntNumber(2);
			}
			break;
		case 6:

			if(bow6Damage>0)
			{
				bow6Damage-=20;
				if(bow6Damage<0)
				{
					bow6Damage=0;
				}
				BowHunterMemory.SetBow6Decay(bow6Damage);
				bow6HuntNumber=2;
				BowHunterMemory.SetBow6DecayHuntNumber(2);
			}
			break;
		case 7:

			if(bow7Damage>0)
			{
				bow7Damage-=20;
				if(bow7Damage<0)
				{
					bow7Damage=0;
				}
				BowHunterMemory.SetBow7Decay(bow7Damage);
				bow7HuntNumber=2;
				BowHunterMemory.SetBow7DecayHuntNumber(2);
			}
			break;
		case 8:

			if(bow8Damage>0)
			{
				bow8Damage-=20;
				if(bow8Damage<0)
				{
					bow8Damage=0;
				}
				BowHunterMemory.SetBow8Decay(bow8Damage);
				bow8HuntNumber=2;
				BowHunterMemory.SetBow8DecayHuntNumber(2);
			}
			break;
		case 9:

			if(bow9Damage>0)
			{
				bow9Damage-=20;
				if(bow9Damage<0)
				{
					bow9Damage=0;
				}
				BowHunterMemory.SetBow9Decay(bow9Damage);
				bow9HuntNumber=2;
				BowHunterMemory.SetBow9DecayHuntNumber(2);
			}
			break;
		case 10:

			// Bow 10 follows the same order: test, subtract, clamp, persist wear, then set and
			// persist the counter.
			if(bow10Damage>0)
			{
				bow10Damage-=20;
				if(bow10Damage<0)
				{
					bow10Damage=0;
				}
				BowHunterMemory.SetBow10Decay(bow10Damage);
				bow10HuntNumber=2;
				BowHunterMemory.SetBow10DecayHuntNumber(2);
			}
			break;
		case 11:

			if(bow11Damage>0)
			{
				bow11Damage-=20;
				if(bow11Damage<0)
				{
					bow11Damage=0;
				}
				BowHunterMemory.SetBow11Decay(bow11Damage);
				bow11HuntNumber=2;
				BowHunterMemory.SetBow11DecayHuntNumber(2);
			}
			break;
		case 12:

			if(bow12Damage>0)
			{
				bow12Damage-=20;
				if(bow12Damage<0)
				{
					bow12Damage=0;
				}
				BowHunterMemory.SetBow12Decay(bow12Damage);
				bow12HuntNumber=2;
				BowHunterMemory.SetBow12DecayHuntNumber(2);
			}
			break;
		case 13:

			if(bow13Damage>0)
			{
				bow13Damage-=20;
				if(bow13Damage<0)
				{
					bow13Damage=0;
				}
				BowHunterMemory.SetBow13Decay(bow13Damage);
				bow13HuntNumber=2;
				BowHunterMemory.SetBow13DecayHuntNumber(2);
			}
			break;
		case 14:

			if(bow14Damage>0)
			{
				bow14Damage-=20;
				if(bow14Damage<0)
				{
					bow14Damage=0;
				}
				BowHunterMemory.SetBow14Decay(bow14Damage);
				bow14HuntNumber=2;
				BowHunterMemory.SetBow14DecayHuntNumber(2);
			}
			break;
		case 15:

			if(bow15Damage>0)
			{
				bow15Damage-=20;
				if(bow15Damage<0)
				{
					bow15Damage=0;
				}
				BowHunterMemory.SetBow15Decay(bow15Damage);
				bow15HuntNumber=2;
				BowHunterMemory.SetBow15DecayHuntNumber(2);
			}
			break;
		case 16:

			if(bow16Damage>0)
			{
				bow16Damage-=20;
				if(bow16Damage<0)
				{
					bow16Damage=0;
				}
				BowHunterMemory.SetBow16Decay(bow16Damage);
				bow16HuntNumber=2;
				BowHunterMemory.SetBow16DecayHuntNumber(2);
			}
			break;
		case 17:

			if(bow17Damage>0)
			{
				bow17Damage-=20;
				if(bow17Damage<0)
				{
					bow17Damage=0;
				}
				BowHunterMemory.SetBow17Decay(bow17Damage);
				bow17HuntNumber=2;
				BowHunterMemory.SetBow17DecayHuntNumber(2);
			}
			break;
		case 18:

			if(bow18Damage>0)
			{
				bow18Damage-=20;
				if(bow18Damage<0)
				{
					bow18Damage=0;
				}
				BowHunterMemory.SetBow18Decay(bow18Damage);
				bow18HuntNumber=2;
				BowHunterMemory.SetBow18DecayHuntNumber(2);
			}
			break;
		case 19:

			if(bow19Damage>0)
			{
				bow19Damage-=20;
				if(bow19Damage<0)
				{
					bow19Damage=0;
				}
				BowHunterMemory.SetBow19Decay(bow19Damage);
				bow19HuntNumber=2;
				BowHunterMemory.SetBow19DecayHuntNumber(2);
			}
			break;
		case 20:

			// For bow 20 the partial repair clamps and resets exactly like every other case. Only
			// the wear-gain step in SetBowDecayLevelEnd differs for this bow.
			if(bow20Damage>0)
			{
				bow20Damage-=20;
				if(bow20Damage<0)
				{
					bow20Damage=0;
				}
				BowHunterMemory.SetBow20Decay(bow20Damage);
				bow20HuntNumber=2;
				BowHunterMemory.SetBow20DecayHuntNumber(2);
			}
			break;
		case 21:

			if(bow21Damage>0)
			{
				bow21Damage-=20;
				if(bow21Damage<0)
				{
					bow21Damage=0;
				}
				BowHunterMemory.SetBow21Decay(bow21Damage);
				bow21HuntNumber=2;
				BowHunterMemory.SetBow21DecayHuntNumber(2);
			}
			break;
		case 22:

			if(bow22Damage>0)
			{
				bow22Damage-=20;
				if(bow22Damage<0)
				{
					bow22Damage=0;
				}
				BowHunterMemory.SetBow22Decay(bow22Damage);
				bow22HuntNumber=2;
				BowHunterMemory.SetBow22DecayHuntNumber(2);
			}
			break;
		case 23:

			if(bow23Damage>0)
			{
				bow23Damage-=20;
				if(bow23Damage<0)
				{
					bow23Damage=0;
				}
				BowHunterMemory.SetBow23Decay(bow23Damage);
				bow23HuntNumber=2;
				BowHunterMemory.SetBow23DecayHuntNumber(2);
			}
			break;
		case 24:

			if(bow24Damage>0)
			{
				bow24Damage-=20;
				if(bow24Damage<0)
				{
					bow24Damage=0;
				}
				BowHunterMemory.SetBow24Decay(bow24Damage);
				bow24HuntNumber=2;
				BowHunterMemory.SetBow24DecayHuntNumber(2);
			}
			break;
		case 25:

			if(bow25Damage>0)
			{
				bow25Damage-=20;
				if(bow25Damage<0)
				{
					bow25Damage=0;
				}
				BowHunterMemory.SetBow25Decay(bow25Damage);
				bow25HuntNumber=2;
				BowHunterMemory.SetBow25DecayHuntNumber(2);
			}
			break;
		case 26:

			if(bow26Damage>0)
			{
				bow26Damage-=20;
				if(bow26Damage<0)
				{
					bow26Damage=0;
				}
				BowHunterMemory.SetBow26Decay(bow26Damage);
				bow26HuntNumber=2;
				BowHunterMemory.SetBow26DecayHuntNumber(2);
			}
			break;
		case 27:

			if(bow27Damage>0)
			{
				bow27Damage-=20;
				if(bow27Damage<0)
				{
					bow27Damage=0;
				}
				BowHunterMemory.SetBow27Decay(bow27Damage);
				bow27HuntNumber=2;
				BowHunterMemory.SetBow27DecayHuntNumber(2);
			}
			break;
		case 28:

			if(bow28Damage>0)
			{
				bow28Damage-=20;
				if(bow28Damage<0)
				{
					bow28Damage=0;
				}
				BowHunterMemory.SetBow28Decay(bow28Damage);
				bow28HuntNumber=2;
				BowHunterMemory.SetBow28DecayHuntNumber(2);
			}
			break;
		case 29:

			if(bow29Damage>0)
			{
				bow29Damage-=20;
				if(bow29Damage<0)
				{
					bow29Damage=0;
				}
				BowHunterMemory.SetBow29Decay(bow29Damage);
				bow29HuntNumber=2;
				BowHunterMemory.SetBow29DecayHuntNumber(2);
			}
			break;
		case 30:

			if(bow30Damage>0)
			{
				bow30Damage-=20;
				if(bow30Damage<0)
				{
					bow30Damage=0;
				}
				BowHunterMemory.SetBow30Decay(bow30Damage);
				bow30HuntNumber=2;
				BowHunterMemory.SetBow30DecayHuntNumber(2);
			}
			break;
		case 31:

			if(bow31Damage>0)
			{
				bow31Damage-=20;
				if(bow31Damage<0)
				{
					bow31Damage=0;
				}
				BowHunterMemory.SetBow31Decay(bow31Damage);
				bow31HuntNumber=2;
				BowHunterMemory.SetBow31DecayHuntNumber(2);
			}
			break;
		case 32:

			if(bow32Damage>0)
			{
				bow32Damage-=20;
				if(bow32Damage<0)
				{
					bow32Damage=0;
				}
				BowHunterMemory.SetBow32Decay(bow32Damage);
				bow32HuntNumber=2;
				BowHunterMemory.SetBow32DecayHuntNumber(2);
			}


			break;
		case 33:

			if(bow33Damage>0)
			{
				bow33Damage-=20;
				if(bow33Damage<0)
				{
					bow33Damage=0;
				}
				BowHunterMemory.SetBow33Decay(bow33Damage);
				bow33HuntNumber=2;
				BowHunterMemory.SetBow33DecayHuntNumber(2);
			}
			break;

		case 34:

			if(bow34Damage>0)
			{
				bow34Damage-=20;
				if(bow34Damage<0)
				{
					bow34Damage=0;
				}
				BowHunterMemory.SetBow34Decay(bow34Damage);
				bow34HuntNumber=2;
				BowHunterMemory.SetBow34DecayHuntNumber(2);
			}

			break;

		case 35:

			// The last case. Values above 35 match no case, and with no default branch the call
			// returns having changed nothing.
			if(bow35Damage>0)
			{
				bow35Damage-=20;
				if(bow35Damage<0)
				{
					bow35Damage=0;
				}
				BowHunterMemory.SetBow35Decay(bow35Damage);
				bow35HuntNumber=2;
				BowHunterMemory.SetBow35DecayHuntNumber(2);
			}

			break;


		}
	}



	
	/// <summary>
	/// Clears a bow's wear and hunt counter by writing zeros straight into BowHunterMemory. The
	/// static fields are not touched here, so code reading the statics sees the old values until
	/// the next Update reloads them. Bow numbers outside 1 to 35 match no case and nothing changes.
	/// </summary>
	public static void SetBowFullRepair(int bowNumber)
	{
		switch (bowNumber)
		{
		case 1:
			// Wear is zeroed before the counter, and both are written on every call, so repairing
			// a bow that is already unworn simply writes 0 twice.
			BowHunterMemory.SetBow1Decay(0);
			BowHunterMemory.SetBow1DecayHuntNumber(0);
			break;
		case 2:
			BowHunterMemory.SetBow2Decay(0);
			BowHunterMemory.SetBow2DecayHuntNumber(0);
			// Reads both values back through the getters right after writing them, so the log
			// shows what BowHunterMemory returns, not the constants passed in.
			Debug.Log("Bow2Damage "+ BowHunterMemory.GetBow2Decay()+" "+BowHunterMemory.GetBow2DecayHuntNumber());
			break;
		case 3:
			BowHunterMemory.SetBow3Decay(0);
			BowHunterMemory.SetBow3DecayHuntNumber(0);
			break;
		case 4:
			// With the counter stored as 0, bow 4 needs five calls of SetBowDecayLevelEnd before
			// any wear is added again, compared with three after a partial repair.
			BowHunterMemory.SetBow4Decay(0);
			BowHunterMemory.SetBow4DecayHuntNumber(0);
			break;
		case 5:
			BowHunterMemory.SetBow5Decay(0);
			BowHunterMemory.SetBow5DecayHuntNumber(0);
			break;
		case 6:
			BowHunterMemory.SetBow6Decay(0);
			BowHunterMemory.SetBow6DecayHuntNumber(0);
			break;
		case 7:
			BowHunterMemory.SetBow7Decay(0);
			BowHunterMemory.SetBow7DecayHuntNumber(0);
			break;
		case 8:
			BowHunterMemory.SetBow8Decay(0);
			BowHunterMemory.SetBow8DecayHuntNumber(0);
			break;
		case 9:
			BowHunterMemory.SetBow9Decay(0);
			BowHunterMemory.SetBow9DecayHuntNumber(0);
			break;
		case 10:
			BowHunterMemory.SetBow10Decay(0);
			BowHunterMemory.SetBow10DecayHuntNumber(0);
			break;
		case 11:
			BowHunterMemory.SetBow11Decay(0);
			BowHunterMemory.SetBow11DecayHuntNumber(0);
			break;
		case 12:
			BowHunterMemory.SetBow12Decay(0);
			BowHunterMemory.SetBow12DecayHuntNumber(0);
			break;
		case 13:
			BowHunterMemory.SetBow13Decay(0);
			BowHunterMemory.SetBow13DecayHuntNumber(0);
			break;
		case 14:
			BowHunterMemory.SetBow14Decay(0);
			BowHunterMemory.SetBow14DecayHuntNumber(0);
			break;
		case 15:
			BowHunterMemory.SetBow15Decay(0);
			BowHunterMemory.SetBow15DecayHuntNumber(0);
			break;
		case 16:
			BowHunterMemory.SetBow16Decay(0);
			BowHunterMemory.SetBow16DecayHuntNumber(0);
			break;
		case 17:
			BowHunterMemory.SetBow17Decay(0);
			BowHunterMemory.SetBow17DecayHuntNumber(0);
			break;
		case 18:
			BowHunterMemory.SetBow18Decay(0);
			BowHunterMemory.SetBow18DecayHuntNumber(0);
			break;
		case 19:
			BowHunterMemory.SetBow19Decay(0);
			BowHunterMemory.SetBow19DecayHuntNumber(0);
			break;
		// Bow 20 clears exactly like the others. The differences for this bow appear only in
		// SetBowDecayLevelEnd.
		case 20:
			BowHunterMemory.SetBow20Decay(0);
			BowHunterMemory.SetBow20DecayHuntNumber(0);
			break;
		case 21:
			BowHunterMemory.SetBow21Decay(0);
			BowHunterMemory.SetBow21DecayHuntNumber(0);
			break;
		case 22:
			BowHunterMemory.SetBow22Decay(0);
			BowHunterMemory.SetBow22DecayHuntNumber(0);
			break;
		case 23:
			BowHunterMemory.SetBow23Decay(0);
			BowHunterMemory.SetBow23DecayHuntNumber(0);
			break;
		case 24:
			BowHunterMemory.SetBow24Decay(0);
			BowHunterMemory.SetBow24DecayHuntNumber(0);
			break;
		case 25:
			BowHunterMemory.SetBow25Decay(0);
			BowHunterMemory.SetBow25DecayHuntNumber(0);
			break;
		case 26:
			BowHunterMemory.SetBow26Decay(0);
			BowHunterMemory.SetBow26DecayHuntNumber(0);
			break;
		case 27:
			BowHunterMemory.SetBow27Decay(0);
			BowHunterMemory.SetBow27DecayHuntNumber(0);
			break;
		case 28:
			BowHunterMemory.SetBow28Decay(0);
			BowHunterMemory.SetBow28DecayHuntNumber(0);
			break;
		case 29:
			BowHunterMemory.SetBow29Decay(0);
			BowHunterMemory.SetBow29DecayHuntNumber(0);
			break;
		case 30:
			BowHunterMemory.SetBow30Decay(0);
			BowHunterMemory.SetBow30DecayHuntNumber(0);
			break;
		case 31:
			BowHunterMemory.SetBow31Decay(0);
			BowHunterMemory.SetBow31DecayHuntNumber(0);
			break;
		case 32:
			BowHunterMemory.SetBow32Decay(0);
			BowHunterMemory.SetBow32DecayHuntNumber(0);
			break;
		case 33:
			BowHunterMemory.SetBow33Decay(0);
			BowHunterMemory.SetBow33DecayHuntNumber(0);
			break;
		case 34:
			BowHunterMemory.SetBow34Decay(0);
			BowHunterMemory.SetBow34DecayHuntNumber(0);
			break;
		case 35:
			// The last case of the full repair. The switch has no default branch.
			BowHunterMemory.SetBow35Decay(0);
			BowHunterMemory.SetBow35DecayHuntNumber(0);
			break;
		}
	}

	/// <summary>
	/// Called once per finished level for the bow used. It reads the hunt counter from
	/// BowHunterMemory, adds one and saves it. Once the counter is 5 or more, it reads the stored
	/// wear, adds 20 with a cap and saves that too. Because the counter is never reset here, every
	/// level after the fifth adds another 20 until the cap is reached. Bow numbers outside 1 to 35
	/// change nothing.
	/// </summary>
	public static void SetBowDecayLevelEnd(int bowNumber)
	{
		switch (bowNumber)
		{
		case 1:
			// The counter is taken from BowHunterMemory, not from the static field, so the
			// increment starts from the saved value even if no Update has refreshed the statics
			// since SetBowFullRepair ran.
			bow1HuntNumber=BowHunterMemory.GetBow1DecayHuntNumber();
			// Example: after a full repair the stored counter is 0. Successive calls give 1, 2, 3
			// and 4 without wear, and the fifth call reaches 5 and adds the first 20 of wear.
			bow1HuntNumber++;
			Debug.Log("Called bow1 decay ...");
			// The new count is saved before the threshold check, so it is recorded even on the
			// levels where wear does not change.
			BowHunterMemory.SetBow1DecayHuntNumber(bow1HuntNumber);
			// Using greater-or-equal, not equality, makes wear keep growing on the sixth and later
			// levels instead of only once.
			if(bow1HuntNumber>=5)
			{
				
				// Wear is reloaded from storage for the same reason as the counter, keeping the
				// base value consistent with what SetBowFullRepair or SetBowDecay last saved.
				bow1Damage=BowHunterMemory.GetBow1Decay();
				// Example: wear 0 becomes 20, then 40, and then 40 + 20 = 60 meets the test and is
				// set to 60. A stored 50 gives 70, which also clamps to 60, so stored wear never
				// rises above 60 here.
				if(bow1Damage+20>=60)
				{
					bow1Damage=60;
				}
				else
				{
					bow1Damage+=20;
				}
				
				// After this call, Update's check for bow 1 finds a counter of at least 5 with
				// wear of at least 20, so the next prompt request for this bow shows the prompt.
				BowHunterMemory.SetBow1Decay(bow1Damage);
			}
			break;
		case 2:
			// Bow 2 runs the same read, increment and save as bow 1.
			bow2HuntNumber=BowHunterMemory.GetBow2DecayHuntNumber();
			bow2HuntNumber++;
			BowHunterMemory.SetBow2DecayHuntNumber(bow2HuntNumber);
			if(bow2HuntNumber>=5)
			{
				
				bow2Damage=BowHunterMemory.GetBow2Decay();
				if(bow2Damage+20>=60)
				{
					bow2Damage=60;
				}
				else
				{
					bow2Damage+=20;
				}
				// Inside the threshold block the counter is written a second time with the value
				// already saved above, followed by the new wear value.
				BowHunterMemory.SetBow2DecayHuntNumber(bow2HuntNumber);
				BowHunterMemory.SetBow2Decay(bow2Damage);
			}
			
			break;
		case 3:
			// Example for bow 3: a partial repair leaves the counter at 2. This call raises it to
			// 3 and saves it, and the threshold block is skipped.
			bow3HuntNumber=BowHunterMemory.GetBow3DecayHuntNumber();
			bow3HuntNumber++;
			BowHunterMemory.SetBow3DecayHuntNumber(bow3HuntNumber);
			if(bow3HuntNumber>=5)
			{
				
				bow3Damage=BowHunterMemory.GetBow3Decay();
				if(bow3Damage+20>=60)
				{
					bow3Damage=60;
				}
				else
				{
					bow3Damage+=20;
				}
				BowHunterMemory.SetBow3DecayHuntNumber(bow3HuntNumber);
				BowHunterMemory.SetBow3Decay(bow3Damage);
			}
			break;
		case 4:
			bow4HuntNumber=BowHunterMemory.GetBow4DecayHuntNumber();
			bow4HuntNumber++;
			BowHunterMemory.SetBow4DecayHuntNumber(bow4HuntNumber);
			if(bow4HuntNumber>=5)
			{
				
				bow4Damage=BowHunterMemory.GetBow4Decay();
				if(bow4Damage+20>=60)
				{
					bow4Damage=60;
				}
				else
				{
					bow4Damage+=20;
				}
				BowHunterMemory.SetBow4DecayHuntNumber(bow4HuntNumber);
				BowHunterMemory.SetBow4Decay(bow4Damage);
			}
			break;
		case 5:
			bow5HuntNumber=BowHunterMemory.GetBow5DecayHuntNumber();
			bow5HuntNumber++;
			BowHunterMemory.SetBow5DecayHuntNumber(bow5HuntNumber);
			if(bow5HuntNumber>=5)
			{
				
				bow5Damage=BowHunterMemory.GetBow5Decay();
				if(bow5Damage+20>=60)
				{
					bow5Damage=60;
				}
				else
				{
					bow5Damage+=20;
				}
				BowHunterMemory.SetBow5DecayHuntNumber(bow5HuntNumber);
				BowHunterMemory.SetBow5Decay(bow5Damage);
			}
			break;
		case 6:
			bow6HuntNumber=BowHunterMemory.GetBow6DecayHuntNumber();
			bow6HuntNumber++;
			BowHunterMemory.SetBow6DecayHuntNumber(bow6HuntNumber);
			if(bow6HuntNumber>=5)
			{
				
				bow6Damage=BowHunterMemory.GetBow6Decay();
				if(bow6Damage+20>=60)
				{
					bow6Damage=60;
				}
				else
				{
					bow6Damage+=20;
				}
				BowHunterMemory.SetBow6DecayHuntNumber(bow6HuntNumber);
				BowHunterMemory.SetBow6Decay(bow6Damage);
			}
			break;
		case 7:
			bow7HuntNumber=BowHunterMemory.GetBow7DecayHuntNumber();
			bow7HuntNumber++;
			BowHunterMemory.SetBow7DecayHuntNumber(bow7HuntNumber);
			if(bow7HuntNumber>=5)
			{
				
				bow7Damage=BowHunterMemory.GetBow7Decay();
				if(bow7Damage+20>=60)
				{
					bow7Damage=60;
				}
				else
				{
					bow7Damage+=20;
				}
				BowHunterMemory.SetBow7DecayHuntNumber(bow7HuntNumber);
				BowHunterMemory.SetBow7Decay(bow7Damage);
			}
			break;
		case 8:
			bow8HuntNumber=BowHunterMemory.GetBow8DecayHuntNumber();
			bow8HuntNumber++;
			BowHunterMemory.SetBow8DecayHuntNumber(bow8HuntNumber);
			if(bow8HuntNumber>=5)
			{
				
				bow8Damage=BowHunterMemory.GetBow8Decay();
				if(bow8Damage+20>=60)
				{
					bow8Damage=60;
				}
				else
				{
					bow8Damage+=20;
				}
				BowHunterMemory.SetBow8DecayHuntNumber(bow8HuntNumber);
				BowHunterMemory.SetBow8Decay(bow8Damage);
			}
			break;
		case 9:
			bow9HuntNumber=BowHunterMemory.GetBow9DecayHuntNumber();
			bow9HuntNumber++;
			BowHunterMemory.SetBow9DecayHuntNumber(bow9HuntNumber);
			if(bow9HuntNumber>=5)
			{
				
				bow9Damage=BowHunterMemory.GetBow9Decay();
				if(bow9Damage+20>=60)
				{
					bow9Damage=60;
				}
				else
				{
					bow9Damage+=20;
				}
				BowHunterMemory.SetBow9DecayHuntNumber(bow9HuntNumber);
				BowHunterMemory.SetBow9Decay(bow9Damage);
			}
			break;
		case 10:
			// Bow 10: the counter and wear are read from storage each call, so several level ends
			// in a row with no Update in between still build up correctly.
			bow10HuntNumber=BowHunterMemory.GetBow10DecayHuntNumber();
			bow10HuntNumber++;
			BowHunterMemory.SetBow10DecayHuntNumber(bow10HuntNumber);
			if(bow10HuntNumber>=5)
			{
				
				bow10Damage=BowHunterMemory.GetBow10Decay();
				if(bow10Damage+20>=60)
				{
					bow10Damage=60;
				}
				else
				{
					bow10Damage+=20;
				}
				BowHunterMemory.SetBow10DecayHuntNumber(bow10HuntNumber);
				BowHunterMemory.SetBow10Decay(bow10Damage);
			}
			break;
		case 11:
			bow11HuntNumber=BowHunterMemory.GetBow11DecayHuntNumber();
			bow11HuntNumber++;
			BowHunterMemory.SetBow11DecayHuntNumber(bow11HuntNumber);
			if(bow11HuntNumber>=5)
			{
				
				bow11Damage=BowHunterMemory.GetBow11Decay();
				if(bow11Damage+20>=60)
				{
					bow11Damage=60;
				}
				else
				{
					bow11Damage+=20;
				}
				BowHunterMemory.SetBow11DecayHuntNumber(bow11HuntNumber);
				BowHunterMemory.SetBow11Decay(bow11Damage);
			}
			break;
		case 12:
			bow12HuntNumber=BowHunterMemory.GetBow12DecayHuntNumber();
			bow12HuntNumber++;
			BowHunterMemory.SetBow12DecayHuntNumber(bow12HuntNumber);
			if(bow12HuntNumber>=5)
			{
				
				bow12Damage=BowHunterMemory.GetBow12Decay();
				if(bow12Damage+20>=60)
				{
					bow12Damage=60;
				}
				else
				{
					bow12Damage+=20;
				}
				BowHunterMemory.SetBow12DecayHuntNumber(bow12HuntNumber);
				BowHunterMemory.SetBow12Decay(bow12Damage);
			}
			break;
		case 13:
			bow13HuntNumber=BowHunterMemory.GetBow13DecayHuntNumber();
			bow13HuntNumber++;
			BowHunterMemory.SetBow13DecayHuntNumber(bow13HuntNumber);
			if(bow13HuntNumber>=5)
			{
				
				bow13Damage=BowHunterMemory.GetBow13Decay();
				if(bow13Damage+20>=60)
				{
					bow13Damage=60;
				}
				else
				{
					bow13Damage+=20;
				}
				BowHunterMemory.SetBow13DecayHuntNumber(bow13HuntNumber);
				BowHunterMemory.SetBow13Decay(bow13Damage);
			}
			break;
		case 14:
			bow14HuntNumber=BowHunterMemory.GetBow14DecayHuntNumber();
			bow14HuntNumber++;
			BowHunterMemory.SetBow14DecayHuntNumber(bow14HuntNumber);
			if(bow14HuntNumber>=5)
			{
				
				bow14Damage=BowHunterMemory.GetBow14Decay();
				if(bow14Damage+20>=60)
				{
					bow14Damage=60;
				}
				else
				{
					bow14Damage+=20;
				}
				BowHunterMemory.SetBow14DecayHuntNumber(bow14HuntNumber);
				BowHunterMemory.SetBow14Decay(bow14Damage);
			}
			break;
		case 15:
			bow15HuntNumber=BowHunterMemory.GetBow15DecayHuntNumber();
			bow15HuntNumber++;
			BowHunterMemory.SetBow15DecayHuntNumber(bow15HuntNumber);
			if(bow15HuntNumber>=5)
			{
				
				bow15Damage=BowHunterMemory.GetBow15Decay();
				if(bow15Damage+20>=60)
				{
					bow15Damage=60;
				}
				else
				{
					bow15Damage+=20;
				}
				BowHunterMemory.SetBow15DecayHuntNumber(bow15HuntNumber);
				BowHunterMemory.SetBow15Decay(bow15Damage);
			}
			break;
		case 16:
			// For bow 16, once the counter reaches 5 every call adds 20 until wear reaches 60.
			// From 0 wear that takes calls five, six and seven.
			bow16HuntNumber=BowHunterMemory.GetBow16DecayHuntNumber();
			bow16HuntNumber++;
			BowHunterMemory.SetBow16DecayHuntNumber(bow16HuntNumber);
			if(bow16HuntNumber>=5)
			{
				
				bow16Damage=BowHunterMemory.GetBow16Decay();
				if(bow16Damage+20>=60)
				{
					bow16Damage=60;
				}
				else
				{
					bow16Damage+=20;
				}
				BowHunterMemory.SetBow16DecayHuntNumber(bow16HuntNumber);
				BowHunterMemory.SetBow16Decay(bow16Damage);
			}
			break;
		case 17:
			bow17HuntNumber=BowHunterMemory.GetBow17DecayHuntNumber();
			bow17HuntNumber++;
			BowHunterMemory.SetBow17DecayHuntNumber(bow17HuntNumber);
			if(bow17HuntNumber>=5)
			{
				
				bow17Damage=BowHunterMemory.GetBow17Decay();
				if(bow17Damage+20>=60)
				{
					bow17Damage=60;
				}
				else
				{
					bow17Damage+=20;
				}
				BowHunterMemory.SetBow17DecayHuntNumber(bow17HuntNumber);
				BowHunterMemory.SetBow17Decay(bow17Damage);
			}
			break;
		case 18:
			bow18HuntNumber=BowHunterMemory.GetBow18DecayHuntNumber();
			bow18HuntNumber++;
			BowHunterMemory.SetBow18DecayHuntNumber(bow18HuntNumber);
			if(bow18HuntNumber>=5)
			{
				
				bow18Damage=BowHunterMemory.GetBow18Decay();
				if(bow18Damage+20>=60)
				{
					bow18Damage=60;
				}
				else
				{
					bow18Damage+=20;
				}
				BowHunterMemory.SetBow18DecayHuntNumber(bow18HuntNumber);
				BowHunterMemory.SetBow18Decay(bow18Damage);
			}
			break;
		case 19:
			bow19HuntNumber=BowHunterMemory.GetBow19DecayHuntNumber();
			bow19HuntNumber++;
			BowHunterMemory.SetBow19DecayHuntNumber(bow19HuntNumber);
			if(bow19HuntNumber>=5)
			{
				
				bow19Damage=BowHunterMemory.GetBow19Decay();
				if(bow19Damage+20>=60)
				{
					bow19Damage=60;
				}
				else
				{
					bow19Damage+=20;
				}
				BowHunterMemory.SetBow19DecayHuntNumber(bow19HuntNumber);
				BowHunterMemory.SetBow19Decay(bow19Damage);
			}
			break;
		case 20:
			bow20HuntNumber=BowHunterMemory.GetBow20DecayHuntNumber();
			bow20HuntNumber++;
			BowHunterMemory.SetBow20DecayHuntNumber(bow20HuntNumber);
			if(bow20HuntNumber>=5)
			{
				
				bow20Damage=BowHunterMemory.GetBow20Decay();
				if(bow20Damage+20>=50)
				{
					bow20Damage=60;
				}
				else
				{
					bow20Damage+=20;
				}
				BowHunterMemory.SetBow20DecayHuntNumber(bow20HuntNumber);
				BowHunterMemory.SetBow20Decay(bow20Damage);
			}
			break;
		case 21:
			bow21HuntNumber=BowHunterMemory.GetBow21DecayHuntNumber();
			bow21HuntNumber++;
			BowHunterMemory.SetBow21DecayHuntNumber(bow21HuntNumber);
			if(bow21HuntNumber>=5)
			{
				
				bow21Damage=BowHunterMemory.GetBow21Decay();
				if(bow21Damage+20>=60)
				{
					bow21Damage=60;
				}
				else
				{
					bow21Damage+=20;
				}
				BowHunterMemory.SetBow21DecayHuntNumber(bow21HuntNumber);
				BowHunterMemory.SetBow21Decay(bow21Damage);
			}
			break;
		case 22:
			bow22HuntNumber=BowHunterMemory.GetBow22DecayHuntNumber();
			bow22HuntNumber++;
			BowHunterMemory.SetBow22DecayHuntNumber(bow22HuntNumber);
			if(bow22HuntNumber>=5)
			{
				
				bow22Damage=BowHunterMemory.GetBow22Decay();
				if(bow22Damage+20>=60)
				{
					bow22Damage=60;
				}
				else
				{
					bow22Damage+=20;
				}
				BowHunterMemory.SetBow22DecayHuntNumber(bow22HuntNumber);
				BowHunterMemory.SetBow22Decay(bow22Damage);
			}
			break;
		case 23:
			
			// Bow 23 reads, increments and saves its counter like the other cases.
			bow23HuntNumber=BowHunterMemory.GetBow23DecayHuntNumber();
			bow23HuntNumber++;
			BowHunterMemory.SetBow23DecayHuntNumber(bow23HuntNumber);
			if(bow23HuntNumber>=5)
			{
				
				bow23Damage=BowHunterMemory.GetBow23Decay();
				if(bow23Damage+20>=50)
				{
					bow23Damage=60;
				}
				else
				{
					bow23Damage+=20;
				}
				BowHunterMemory.SetBow23DecayHuntNumber(bow23HuntNumber);
				BowHunterMemory.SetBow23Decay(bow23Damage);
			}
			break;
		case 24:
			bow24HuntNumber=BowHunterMemory.GetBow24DecayHuntNumber();
			bow24HuntNumber++;
			BowHunterMemory.SetBow24DecayHuntNumber(bow24HuntNumber);
			if(bow24HuntNumber>=5)
			{
				
				bow24Damage=BowHunterMemory.GetBow24Decay();
				if(bow24Damage+20>=60)
				{
					bow24Damage=60;
				}
				else
				{
					bow24Damage+=20;
				}
				BowHunterMemory.SetBow24DecayHuntNumber(bow24HuntNumber);
				BowHunterMemory.SetBow24Decay(bow24Damage);
			}
			break;
		case 25:
			bow25HuntNumber=BowHunterMemory.GetBow25DecayHuntNumber();
			bow25HuntNumber++;
			BowHunterMemory.SetBow25DecayHuntNumber(bow25HuntNumber);
			if(bow25HuntNumber>=5)
			{
				
				bow25Damage=BowHunterMemory.GetBow25Decay();
				if(bow25Damage+20>=60)
				{
					bow25Damage=60;
				}
				else
				{
					bow25Damage+=20;
				}
				BowHunterMemory.SetBow25DecayHuntNumber(bow25HuntNumber);
				BowHunterMemory.SetBow25Decay(bow25Damage);
			}
			break;
		case 26:
			bow26HuntNumber=BowHunterMemory.GetBow26DecayHuntNumber();
			bow26HuntNumber++;
			BowHunterMemory.SetBow26DecayHuntNumber(bow26HuntNumber);
			if(bow26HuntNumber>=5)
			{
				
				bow26Damage=BowHunterMemory.GetBow26Decay();
				if(bow26Damage+20>=60)
				{
					bow26Damage=60;
				}
				else
				{
					bow26Damage+=20;
				}
				BowHunterMemory.SetBow26DecayHuntNumber(bow26HuntNumber);
				BowHunterMemory.SetBow26Decay(bow26Damage);
			}
			break;
		case 27:
			bow27HuntNumber=BowHunterMemory.GetBow27DecayHuntNumber();
			bow27HuntNumber++;
			BowHunterMemory.SetBow27DecayHuntNumber(bow27HuntNumber);
			if(bow27HuntNumber>=5)
			{
				
				bow27Damage=BowHunterMemory.GetBow27Decay();
				if(bow27Damage+20>=50)
				{
					bow27Damage=60;
				}
				else
				{
					bow27Damage+=20;
				}
				BowHunterMemory.SetBow27DecayHuntNumber(bow27HuntNumber);
				BowHunterMemory.SetBow27Decay(bow27Damage);
			}
			break;
		case 28:
			bow28HuntNumber=BowHunterMemory.GetBow28DecayHuntNumber();
			bow28HuntNumber++;
			BowHunterMemory.SetBow28DecayHuntNumber(bow28HuntNumber);
			if(bow28HuntNumber>=5)
			{
				
				bow28Damage=BowHunterMemory.GetBow28Decay();
				if(bow28Damage+20>=60)
				{
					bow28Damage=60;
				}
				else
				{
					bow28Damage+=20;
				}
				BowHunterMemory.SetBow28DecayHuntNumber(bow28HuntNumber);
				BowHunterMemory.SetBow28Decay(bow28Damage);
			}


			break;
		case 29:
			// Bow 29: while the counter stays below 5, only the counter changes and the stored
			// wear is left as it was.
			bow29HuntNumber=BowHunterMemory.GetBow29DecayHuntNumber();
			bow29HuntNumber++;
			BowHunterMemory.SetBow29DecayHuntNumber(bow29HuntNumber);
			if(bow29HuntNumber>=5)
			{
				
				bow29Damage=BowHunterMemory.GetBow29Decay();
				if(bow29Damage+20>=60)
				{
					bow29Damage=60;
				}
				else
				{
					bow29Damage+=20;
				}
				BowHunterMemory.SetBow29DecayHuntNumber(bow29HuntNumber);
				BowHunterMemory.SetBow29Decay(bow29Damage);
			}
			break;

		case 30:
			bow30HuntNumber=BowHunterMemory.GetBow30DecayHuntNumber();
			bow30HuntNumber++;
			BowHunterMemory.SetBow30DecayHuntNumber(bow30HuntNumber);
			if(bow30HuntNumber>=5)
			{
				
				bow30Damage=BowHunterMemory.GetBow30Decay();
				if(bow30Damage+20>=60)
				{
					bow30Damage=60;
				}
				else
				{
					bow30Damage+=20;
				}
				BowHunterMemory.SetBow30DecayHuntNumber(bow30HuntNumber);
				BowHunterMemory.SetBow30Decay(bow30Damage);
			}
			break;

		case 31:
			bow31HuntNumber=BowHunterMemory.GetBow31DecayHuntNumber();
			bow31HuntNumber++;
			BowHunterMemory.SetBow31DecayHuntNumber(bow31HuntNumber);
			if(bow31HuntNumber>=5)
			{
				
				bow31Damage=BowHunterMemory.GetBow31Decay();
				if(bow31Damage+20>=60)
				{
					bow31Damage=60;
				}
				else
				{
					bow31Damage+=20;
				}
				BowHunterMemory.SetBow31DecayHuntNumber(bow31HuntNumber);
				BowHunterMemory.SetBow31Decay(bow31Damage);
			}
			break;

		case 32:
			// Example for bow 32: a stored counter of 7 with wear 40 becomes 8, and the wear rises
			// to 60 and stays there on later calls.
			bow32HuntNumber=BowHunterMemory.GetBow32DecayHuntNumber();
			bow32HuntNumber++;
			BowHunterMemory.SetBow32DecayHuntNumber(bow32HuntNumber);
			if(bow32HuntNumber>=5)
			{
				
				bow32Damage=BowHunterMemory.GetBow32Decay();
				if(bow32Damage+20>=60)
				{
					bow32Damage=60;
				}
				else
				{
					bow32Damage+=20;
				}
				BowHunterMemory.SetBow32DecayHuntNumber(bow32HuntNumber);
				BowHunterMemory.SetBow32Decay(bow32Damage);
			}
			break;

		case 33:

			bow33HuntNumber=BowHunterMemory.GetBow33DecayHuntNumber();
			bow33HuntNumber++;
			BowHunterMemory.SetBow33DecayHuntNumber(bow33HuntNumber);
			if(bow33HuntNumber>=5)
			{
				
				bow33Damage=BowHunterMemory.GetBow33Decay();
				if(bow33Damage+20>=60)
				{
					bow33Damage=60;
				}
				else
				{
					bow33Damage+=20;
				}
				BowHunterMemory.SetBow33DecayHuntNumber(bow33HuntNumber);
				BowHunterMemory.SetBow33Decay(bow33Damage);
			}
			break;


		case 34:
			bow34HuntNumber=BowHunterMemory.GetBow34DecayHuntNumber();
			bow34HuntNumber++;
			BowHunterMemory.SetBow34DecayHuntNumber(bow34HuntNumber);
			if(bow34HuntNumber>=5)
			{
				
				bow34Damage=BowHunterMemory.GetBow34Decay();
				if(bow34Damage+20>=60)
				{
					bow34Damage=60;
				}
				else
				{
					bow34Damage+=20;
				}
				BowHunterMemory.SetBow34DecayHuntNumber(bow34HuntNumber);
				BowHunterMemory.SetBow34Decay(bow34Damage);
			}
			break;

		case 35:

			// The last case. Any other bow number matches nothing, because the switch has no
			// default branch.
			bow35HuntNumber=BowHunterMemory.GetBow35DecayHuntNumber();
			bow35HuntNumber++;
			BowHunterMemory.SetBow35DecayHuntNumber(bow35HuntNumber);
			if(bow35HuntNumber>=5)
			{
				
				bow35Damage=BowHunterMemory.GetBow35Decay();
				// Wear already at 60 gives 80, which is at least 60, so it stays at 60 and the
				// same value is saved again.
				if(bow35Damage+20>=60)
				{
					bow35Damage=60;
				}
				else
				{
					bow35Damage+=20;
				}
				BowHunterMemory.SetBow35DecayHuntNumber(bow35HuntNumber);
				BowHunterMemory.SetBow35Decay(bow35Damage);
			}
			break;




		}
	}


}
