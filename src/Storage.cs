/*
 * Holds the string names the game uses to look up saved player data (hunt progress, gear counts,
 * currencies, tournament state), along with a few tables of message text and some starting values
 * that other code reads and changes. Every member is const or static, so callers reach it through
 * the class name and never need an instance. The const strings are fixed when the code is built.
 * The static fields are shared by every scene and every script for as long as the process runs,
 * and any script can overwrite them. The static lists start out null and are never assigned in
 * this class.
 */
using UnityEngine;
using SimpleJSON;
using System.Collections.Generic;

/// <summary>
/// Attaching this component to a GameObject adds no state of its own. Two attached instances still
/// read and write the same static fields, because none of the data lives on the instance.
/// </summary>
public class Storage : MonoBehaviour
{
	/// <summary>
	/// Most string constants from here on hold their identifier's text after a shared prefix.
	/// Callers use the text, not the identifier, so editing the text changes what every caller
	/// looks up, while renaming only the identifier does not.
	/// </summary>
	public const string FirstTimePlayed = "BowHunter_FirstTimePlayed";
	public const string IntroVideoPlayed = "BowHunter_IntroVideoPlayed";
	/// <summary>
	/// Cash hunts 1 to 15 and invitational hunts 1 to 4 each get one flag for the R3 suffix, 19
	/// names in all. The R4 block mirrors it exactly.
	/// </summary>
	public const string CashHunt1PlayedR3 = "BowHunter_CashHunt1PlayedR3";
	public const string CashHunt2PlayedR3 = "BowHunter_CashHunt2PlayedR3";
	public const string CashHunt3PlayedR3 = "BowHunter_CashHunt3PlayedR3";
	public const string CashHunt4PlayedR3 = "BowHunter_CashHunt4PlayedR3";
	public const string CashHunt5PlayedR3 = "BowHunter_CashHunt5PlayedR3";
	public const string CashHunt6PlayedR3 = "BowHunter_CashHunt6PlayedR3";
	public const string CashHunt7PlayedR3 = "BowHunter_CashHunt7PlayedR3";
	public const string CashHunt8PlayedR3 = "BowHunter_CashHunt8PlayedR3";
	public const string CashHunt9PlayedR3 = "BowHunter_CashHunt9PlayedR3";
	public const string CashHunt10PlayedR3 = "BowHunter_CashHunt10PlayedR3";
	public const string CashHunt11PlayedR3 = "BowHunter_CashHunt11PlayedR3";
	public const string CashHunt12PlayedR3 = "BowHunter_CashHunt12PlayedR3";
	public const string CashHunt13PlayedR3 = "BowHunter_CashHunt13PlayedR3";
	public const string CashHunt14PlayedR3 = "BowHunter_CashHunt14PlayedR3";
	public const string CashHunt15PlayedR3 = "BowHunter_CashHunt15PlayedR3";
	public const string InvitationalHunt1PlayedR3 = "BowHunter_InvitationalHunt1PlayedR3";
	public const string InvitationalHunt2PlayedR3 = "BowHunter_InvitationalHunt2PlayedR3";
	public const string InvitationalHunt3PlayedR3 = "BowHunter_InvitationalHunt3PlayedR3";
	public const string InvitationalHunt4PlayedR3 = "BowHunter_InvitationalHunt4PlayedR3";
	/// <summary>
	/// R4 copy of the R3 hunt set, again 15 cash plus 4 invitational. Adding a hunt number to one
	/// suffix without the other leaves the two sets out of step.
	/// </summary>
	public const string CashHunt1PlayedR4 = "BowHunter_CashHunt1PlayedR4";
	public const string CashHunt2PlayedR4 = "BowHunter_CashHunt2PlayedR4";
	public const string CashHunt3PlayedR4 = "BowHunter_CashHunt3PlayedR4";
	public const string CashHunt4PlayedR4 = "BowHunter_CashHunt4PlayedR4";
	public const string CashHunt5PlayedR4 = "BowHunter_CashHunt5PlayedR4";
	public const string CashHunt6PlayedR4 = "BowHunter_CashHunt6PlayedR4";
	public const string CashHunt7PlayedR4 = "BowHunter_CashHunt7PlayedR4";
	public const string CashHunt8PlayedR4 = "BowHunter_CashHunt8PlayedR4";
	public const string CashHunt9PlayedR4 = "BowHunter_CashHunt9PlayedR4";
	public const string CashHunt10PlayedR4 = "BowHunter_CashHunt10PlayedR4";
	public const string CashHunt11PlayedR4 = "BowHunter_CashHunt11PlayedR4";
	public const string CashHunt12PlayedR4 = "BowHunter_CashHunt12PlayedR4";
	public const string CashHunt13PlayedR4 = "BowHunter_CashHunt13PlayedR4";
	public const string CashHunt14PlayedR4 = "BowHunter_CashHunt14PlayedR4";
	public const string CashHunt15PlayedR4 = "BowHunter_CashHunt15PlayedR4";
	public const string InvitationalHunt1PlayedR4 = "BowHunter_InvitationalHunt1PlayedR4";
	public const string InvitationalHunt2PlayedR4 = "BowHunter_InvitationalHunt2PlayedR4";
	public const string InvitationalHunt3PlayedR4 = "BowHunter_InvitationalHunt3PlayedR4";
	public const string InvitationalHunt4PlayedR4 = "BowHunter_InvitationalHunt4PlayedR4";
	
	/// <summary>
	/// The text of playerNameString ends in AvatarName rather than PlayerName, so a text search for
	/// the stored name must use AvatarName.
	/// </summary>
	public const string playerNameString = "BowHunter_AvatarName";
	public const string playerGenderString = "BowHunter_Gender";
	public const string playerLoginString = "BowHunter_Login";
	public const string playerEmail = "BowHunter_PlayerEmail";
    /// <summary>
    /// Names for the two currency balances. They are separate from the in-memory totalMoney and
    /// totalGold fields, which only match these when some code copies one into the other.
    /// </summary>
    public const string oBuckString = "BowHunter_OBuck";
    public const string goldString = "BowHunter_Gold";
    /// <summary>
    /// One name per gear or consumable category, each holding what is equipped in that slot.
    /// </summary>
    public const string bowEquippedString = "BowHunter_BowEquipped";
    public const string arrowEquippedString = "BowHunter_ArrowEquipped";
    public const string sightEquippedString = "BowHunter_SightEquipped";
    public const string stabilizerEquippedString = "BowHunter_StabilizerEquipped";
    public const string quiverEquippedString = "BowHunter_QuiverEquipped";
    public const string camouflageEquippedString = "BowHunter_CamouflageEquipped";
    public const string energyDrinkString = "BowHunter_EnergyDrinkEquipped";
	/// <summary>
	/// Each battery type has three names: the equipped flag, a time value and an elapsed-time
	/// value. The rangefinder and thermal sets mirror each other.
	/// </summary>
	public const string rangefinderBatteryString = "BowHunter_rangefinderBatteryEquipped";
    public const string rangefinderBatteryTime = "BowHunter_rangefinderBatteryTime";
    public const string rangefinderBatteryTimeElapsed = "BowHunter_rangefinderBatteryTimeElapsed";
    public const string hunterMunchString = "BowHunter_HunterMunchEquipped";
    public const string thermalBatteryString = "BowHunter_thermalBatteryEquipped";
    public const string thermalBatteryTime = "BowHunter_thermalBatteryTime";
    public const string thermalBatteryTimeElapsed = "BowHunter_thermalBatteryTimeElapsed";
    public const string saltLickString = "BowHunter_SaltLickEquipped";
    public const string cornString = "BowHunter_CornEquipped";
    public const string opticsString = "BowHunter_OpticsEquipped";
	
	
	/// <summary>
	/// Appearance choices are kept separately for each gender, so switching gender does not
	/// overwrite the other gender's face and hair.
	/// </summary>
	public const string maleFace = "BowHunter_MaleFace";
	public const string maleHair = "BowHunter_MaleHair";
	public const string femaleFace = "BowHunter_FemaleFace";
	public const string femaleHair = "BowHunter_FemaleHair";
	
	/// <summary>
	/// One progress counter per region suffix, matching the R3 and R4 hunt flags above.
	/// </summary>
	public const string ProgressHuntNumberR3 = "BowHunter_ProgressionHuntNumberR3";
	public const string ProgressHuntNumberR4 = "BowHunter_ProgressionHuntNumberR4";
	
	/// <summary>
	/// Arrow counts are numbered 1 to 18. A name built at run time as "BowHunter_Arrow" + n +
	/// "Number" equals the matching constant; for n = 7 it gives the same text as Arrow7Number. Any
	/// n outside 1 to 18 has no constant here.
	/// </summary>
	public const string Arrow1Number = "BowHunter_Arrow1Number";
	public const string Arrow2Number = "BowHunter_Arrow2Number";
	public const string Arrow3Number = "BowHunter_Arrow3Number";
	public const string Arrow4Number = "BowHunter_Arrow4Number";
	public const string Arrow5Number = "BowHunter_Arrow5Number";
	public const string Arrow6Number = "BowHunter_Arrow6Number";
	public const string Arrow7Number = "BowHunter_Arrow7Number";
	public const string Arrow8Number = "BowHunter_Arrow8Number";
	public const string Arrow9Number = "BowHunter_Arrow9Number";
	public const string Arrow10Number = "BowHunter_Arrow10Number";
	public const string Arrow11Number = "BowHunter_Arrow11Number";
	public const string Arrow12Number = "BowHunter_Arrow12Number";
	public const string Arrow13Number = "BowHunter_Arrow13Number";
	public const string Arrow14Number = "BowHunter_Arrow14Number";
	public const string Arrow15Number = "BowHunter_Arrow15Number";
	public const string Arrow16Number = "BowHunter_Arrow16Number";
	public const string Arrow17Number = "BowHunter_Arrow17Number";
	public const string Arrow18Number = "BowHunter_Arrow18Number";
	
	/// <summary>
	/// Sight counts are numbered 1 to 14 and follow the same prefix, number, "Number" pattern as
	/// the arrows.
	/// </summary>
	public const string Sight1Number = "BowHunter_Sight1Number";
	public const string Sight2Number = "BowHunter_Sight2Number";
	public const string Sight3Number = "BowHunter_Sight3Number";
	public const string Sight4Number = "BowHunter_Sight4Number";
	public const string Sight5Number = "BowHunter_Sight5Number";
	public const string Sight6Number = "BowHunter_Sight6Number";
	public const string Sight7Number = "BowHunter_Sight7Number";
	public const string Sight8Number = "BowHunter_Sight8Number";
	public const string Sight9Number = "BowHunter_Sight9Number";
	public const string Sight10Number = "BowHunter_Sight10Number";
	public const string Sight11Number = "BowHunter_Sight11Number";
	public const string Sight12Number = "BowHunter_Sight12Number";
	public const string Sight13Number = "BowHunter_Sight13Number";
	public const string Sight14Number = "BowHunter_Sight14Number";
	
	/// <summary>
	/// Quiver counts are numbered 1 to 7.
	/// </summary>
	public const string Quiver1Number = "BowHunter_Quiver1Number";
	public const string Quiver2Number = "BowHunter_Quiver2Number";
	public const string Quiver3Number = "BowHunter_Quiver3Number";
	public const string Quiver4Number = "BowHunter_Quiver4Number";
	public const string Quiver5Number = "BowHunter_Quiver5Number";
	public const string Quiver6Number = "BowHunter_Quiver6Number";
	public const string Quiver7Number = "BowHunter_Quiver7Number";
	
	/// <summary>
	/// Stabilizer counts are numbered 1 to 6.
	/// </summary>
	public const string Stabilizer1Number = "BowHunter_Stabilizer1Number";
	public const string Stabilizer2Number = "BowHunter_Stabilizer2Number";
	public const string Stabilizer3Number = "BowHunter_Stabilizer3Number";
	public const string Stabilizer4Number = "BowHunter_Stabilizer4Number";
	public const string Stabilizer5Number = "BowHunter_Stabilizer5Number";
	public const string Stabilizer6Number = "BowHunter_Stabilizer6Number";
	
	/// <summary>
	/// Optics counts are numbered 1 to 6.
	/// </summary>
	public const string Optics1Number = "BowHunter_Optics1Number";
	public const string Optics2Number = "BowHunter_Optics2Number";
	public const string Optics3Number = "BowHunter_Optics3Number";
	public const string Optics4Number = "BowHunter_Optics4Number";
	public const string Optics5Number = "BowHunter_Optics5Number";
	public const string Optics6Number = "BowHunter_Optics6Number";
	
	/// <summary>
	/// Bow counts are numbered 1 to 35. Bows also have the Decay and DecayHuntNumber families
	/// below, each with 35 members, so adding bow 36 means adding three constants.
	/// </summary>
	public const string Bow1Number = "BowHunter_Bow1Number";
	public const string Bow2Number = "BowHunter_Bow2Number";
	public const string Bow3Number = "BowHunter_Bow3Number";
	public const string Bow4Number = "BowHunter_Bow4Number";
	public const string Bow5Number = "BowHunter_Bow5Number";
	public const string Bow6Number = "BowHunter_Bow6Number";
	public const string Bow7Number = "BowHunter_Bow7Number";
	public const string Bow8Number = "BowHunter_Bow8Number";
	public const string Bow9Number = "BowHunter_Bow9Number";
	public const string Bow10Number = "BowHunter_Bow10Number";
	public const string Bow11Number = "BowHunter_Bow11Number";
	public const string Bow12Number = "BowHunter_Bow12Number";
	public const string Bow13Number = "BowHunter_Bow13Number";
	public const string Bow14Number = "BowHunter_Bow14Number";
	public const string Bow15Number = "BowHunter_Bow15Number";
	public const string Bow16Number = "BowHunter_Bow16Number";
	public const string Bow17Number = "BowHunter_Bow17Number";
	public const string Bow18Number = "BowHunter_Bow18Number";
	public const string Bow19Number = "BowHunter_Bow19Number";
	public const string Bow20Number = "BowHunter_Bow20Number";
	public const string Bow21Number = "BowHunter_Bow21Number";
	public const string Bow22Number = "BowHunter_Bow22Number";
	public const string Bow23Number = "BowHunter_Bow23Number";
	public const string Bow24Number = "BowHunter_Bow24Number";
	public const string Bow25Number = "BowHunter_Bow25Number";
	public const string Bow26Number = "BowHunter_Bow26Number";
	public const string Bow27Number = "BowHunter_Bow27Number";
	public const string Bow28Number = "BowHunter_Bow28Number";
	public const string Bow29Number = "BowHunter_Bow29Number";
	public const string Bow30Number = "BowHunter_Bow30Number";
	public const string Bow31Number = "BowHunter_Bow31Number";
	public const string Bow32Number = "BowHunter_Bow32Number";
	public const string Bow33Number = "BowHunter_Bow33Number";
	public const string Bow34Number = "BowHunter_Bow34Number";
	public const string Bow35Number = "BowHunter_Bow35Number";
	
    /// <summary>
    /// Each bow's decay name is a prefix of its DecayHuntNumber name, and "BowHunter_Bow1" is also
    /// a prefix of the names for bows 10 to 19. Any prefix-based search over these names therefore
    /// matches more entries than the single bow intended.
    /// </summary>
    public const string Bow1Decay = "BowHunter_Bow1Decay";
    public const string Bow2Decay = "BowHunter_Bow2Decay";
    public const string Bow3Decay = "BowHunter_Bow3Decay";
    public const string Bow4Decay = "BowHunter_Bow4Decay";
    public const string Bow5Decay = "BowHunter_Bow5Decay";
    public const string Bow6Decay = "BowHunter_Bow6Decay";
    public const string Bow7Decay = "BowHunter_Bow7Decay";
    public const string Bow8Decay = "BowHunter_Bow8Decay";
    public const string Bow9Decay = "BowHunter_Bow9Decay";
    public const string Bow10Decay = "BowHunter_Bow10Decay";
    public const string Bow11Decay = "BowHunter_Bow11Decay";
    public const string Bow12Decay = "BowHunter_Bow12Decay";
    public const string Bow13Decay = "BowHunter_Bow13Decay";
    public const string Bow14Decay = "BowHunter_Bow14Decay";
    public const string Bow15Decay = "BowHunter_Bow15Decay";
    public const string Bow16Decay = "BowHunter_Bow16Decay";
    public const string Bow17Decay = "BowHunter_Bow17Decay";
    public const string Bow18Decay = "BowHunter_Bow18Decay";
    public const string Bow19Decay = "BowHunter_Bow19Decay";
    public const string Bow20Decay = "BowHunter_Bow20Decay";
    public const string Bow21Decay = "BowHunter_Bow21Decay";
    public const string Bow22Decay = "BowHunter_Bow22Decay";
    public const string Bow23Decay = "BowHunter_Bow23Decay";
    public const string Bow24Decay = "BowHunter_Bow24Decay";
    public const string Bow25Decay = "BowHunter_Bow25Decay";
    public const string Bow26Decay = "BowHunter_Bow26Decay";
    public const string Bow27Decay = "BowHunter_Bow27Decay";
    public const string Bow28Decay = "BowHunter_Bow28Decay";
    public const string Bow29Decay = "BowHunter_Bow29Decay";
    public const string Bow30Decay = "BowHunter_Bow30Decay";
    public const string Bow31Decay = "BowHunter_Bow31Decay";
    public const string Bow32Decay = "BowHunter_Bow32Decay";
    public const string Bow33Decay = "BowHunter_Bow33Decay";
    public const string Bow34Decay = "BowHunter_Bow34Decay";
    public const string Bow35Decay = "BowHunter_Bow35Decay";

    /// <summary>
    /// Third per-bow family, aligned by number with the counts and decay names above.
    /// </summary>
    public const string Bow1DecayHuntNumber = "BowHunter_Bow1DecayHuntNumber";
    public const string Bow2DecayHuntNumber = "BowHunter_Bow2DecayHuntNumber";
    public const string Bow3DecayHuntNumber = "BowHunter_Bow3DecayHuntNumber";
    public const string Bow4DecayHuntNumber = "BowHunter_Bow4DecayHuntNumber";
    public const string Bow5DecayHuntNumber = "BowHunter_Bow5DecayHuntNumber";
    public const string Bow6DecayHuntNumber = "BowHunter_Bow6DecayHuntNumber";
    public const string Bow7DecayHuntNumber = "BowHunter_Bow7DecayHuntNumber";
    public const string Bow8DecayHuntNumber = "BowHunter_Bow8DecayHuntNumber";
    public const string Bow9DecayHuntNumber = "BowHunter_Bow9DecayHuntNumber";
    public const string Bow10DecayHuntNumber = "BowHunter_Bow10DecayHuntNumber";
    public const string Bow11DecayHuntNumber = "BowHunter_Bow11DecayHuntNumber";
    public const string Bow12DecayHuntNumber = "BowHunter_Bow12DecayHuntNumber";
    public const string Bow13DecayHuntNumber = "BowHunter_Bow13DecayHuntNumber";
    public const string Bow14DecayHuntNumber = "BowHunter_Bow14DecayHuntNumber";
    public const string Bow15DecayHuntNumber = "BowHunter_Bow15DecayHuntNumber";
    public const string Bow16DecayHuntNumber = "BowHunter_Bow16DecayHuntNumber";
    public const string Bow17DecayHuntNumber = "BowHunter_Bow17DecayHuntNumber";
    public const string Bow18DecayHuntNumber = "BowHunter_Bow18DecayHuntNumber";
    public const string Bow19DecayHuntNumber = "BowHunter_Bow19DecayHuntNumber";
    public const string Bow20DecayHuntNumber = "BowHunter_Bow20DecayHuntNumber";
    public const string Bow21DecayHuntNumber = "BowHunter_Bow21DecayHuntNumber";
    public const string Bow22DecayHuntNumber = "BowHunter_Bow22DecayHuntNumber";
    public const string Bow23DecayHuntNumber = "BowHunter_Bow23DecayHuntNumber";
    public const string Bow24DecayHuntNumber = "BowHunter_Bow24DecayHuntNumber";
    public const string Bow25DecayHuntNumber = "BowHunter_Bow25DecayHuntNumber";
    public const string Bow26DecayHuntNumber = "BowHunter_Bow26DecayHuntNumber";
    public const string Bow27DecayHuntNumber = "BowHunter_Bow27DecayHuntNumber";
    public const string Bow28DecayHuntNumber = "BowHunter_Bow28DecayHuntNumber";
    public const string Bow29DecayHuntNumber = "BowHunter_Bow29DecayHuntNumber";
    public const string Bow30DecayHuntNumber = "BowHunter_Bow30DecayHuntNumber";
    public const string Bow31DecayHuntNumber = "BowHunter_Bow31DecayHuntNumber";
    public const string Bow32DecayHuntNumber = "BowHunter_Bow32DecayHuntNumber";
    public const string Bow33DecayHuntNumber = "BowHunter_Bow33DecayHuntNumber";
    public const string Bow34DecayHuntNumber = "BowHunter_Bow34DecayHuntNumber";
    public const string Bow35DecayHuntNumber = "BowHunter_Bow35DecayHuntNumber";
	
	/// <summary>
	/// Six numbered slots, plus a separate started flag below.
	/// </summary>
	public const string TrophyRoomPosition1 = "BowHunter_TrophyRoomPosition1";
	public const string TrophyRoomPosition2 = "BowHunter_TrophyRoomPosition2";
	public const string TrophyRoomPosition3 = "BowHunter_TrophyRoomPosition3";
	public const string TrophyRoomPosition4 = "BowHunter_TrophyRoomPosition4";
	public const string TrophyRoomPosition5 = "BowHunter_TrophyRoomPosition5";
	public const string TrophyRoomPosition6 = "BowHunter_TrophyRoomPosition6";
	
	public const string TrophyRoomStarted = "BowHunter_TrophyRoomStarted";
	
	/// <summary>
	/// App-rating names. They sit alongside the DAYS_UNTIL_PROMPT and LAUNCHES_UNTIL_PROMPT numbers
	/// declared further down.
	/// </summary>
	public const string AppRateDontShow = "BowHunter_AppRateDontShow";
    public const string AppLaunchCount = "BowHunter_AppLaunchCount";
    public const string AppFirstLaunchedDate = "BowHunter_AppFirstLaunchedDate";
	
	/// <summary>
	/// Unlike the names above, this is a static field, not a const, so any script can replace its
	/// value at run time and every later reader sees the new text.
	/// </summary>
	public static string APP_UPDATE_URL =  "https://play.google.com/apps/testing/com.example.bowhunter2015beta";
	
	/// <summary>
	/// Ten success messages at indices 0 to 9. The array is static and not readonly, so both the
	/// array reference and its elements can be replaced at run time. Inserting or removing an entry
	/// shifts the index of every later message.
	/// </summary>
	public static string[] huntWinStrings = new string[] { "YOU GOT IT DONE! GOOD JOB! TOUGHER HUNTS AHEAD!" , "WTG! MADE THE HUNT OBJECTIVES! FASTER TIME GETS MORE REWARDS!" , 
		"NICE HUNT! MORE REWARDS WITH LESS ARROWS SHOT!" , "GOOD JOB! MORE REWARDS WITH FASTER HUNTS!" , "COMPLETED HUNT WITH MORE THAN 10 SECONDS REMAINING! EXTRA REWARDS! WTG!" ,
		"EXTRA REWARDS. ACCOMPLISH HUNT FASTER FOR MORE REWARDS NEXT TIME!", "COMPLETED HUNT WITH MORE THAN 15 SECONDS REMAINING! EXTRA REWARDS! WTG!",
		"NICE HUNT! YOU ARE ONE OF OUR FASTER HUNTERS! WTG!" , "EXCELLENT! YOU GOT THE BEST SCORE YOU CAN GET IN THIS HUNT!" , "GREAT HUNT! MAXIMUM SCORE! WTG!"
	} ;
	
	/// <summary>
	/// Twenty-one failure messages at indices 0 to 20. Indices 10 and 16 hold identical text, and
	/// each keeps its own position, so deleting either one renumbers everything after it.
	/// </summary>
	public static string[] huntFailStrings = new string[] { "YOU FAILED TO KILL ANY DEER!", "YOU KILLED NO DEER! YOU NEEDED TO KILL TWO." , 
		"YOU ONLY KILLED ONE DEER, YOU NEEDED TO KILL TWO!" , "YOU KILLED NO DEER! YOU NEEDED TO KILL THREE!" ,"YOU KILLED ONE DEER, BUT YOU NEEDED TO KILL THREE!",
		"YOU KILLED TWO DEER, BUT YOU NEEDED TO KILL THREE!" , "YOU KILLED A DOE - BUT THIS HUNT WAS FOR BUCKS!" , "YOU KILLED A BUCK - BUT AN ARROW IN THE HEAD OR NECK RUINS THE TROPHY VALUE.",
		"YOU KILLED ONE BUCK CORRECTLY, BUT YOU NEEDED TWO!", "YOU KILLED A DOE - BUT THIS HUNT WAS BUCKS WITH LARGE ANTLERS!", "YOU KILLED A BUCK WITH TINY ANTLERS - A LARGER RACK OF ANTLERS IS NEEDED FOR SUCCESS!",
		 "YOU CORRECTLY KILLED ONE BUCK WITH A BIG RACK, BUT YOU NEEDED TWO!" , "YOU DID NOT KILL THE DEER WITH A LUNG OR HEART HIT! AIM MORE CAREFULLY NEXT TIME.",
		 "YOU DID NOT KILL THE OTHER DEER WITH A LUNG OR HEART HIT! ", "YOU KILLED ONE DEER WITH A HEART OR LUNG HIT,BUT YOU NEEDED TWO SUCH KILLS!", 
		 "YOU KILLED A BUCK - BUT IT WASN'T A CLEAN KILL TO THE HEART OR LUNGS!", "YOU KILLED A BUCK WITH TINY ANTLERS - A LARGER RACK OF ANTLERS IS NEEDED FOR SUCCESS!",
		 "YOU KILLED A BUCK WITH A NICE ANTLER RACK - BUT IT WASN'T A CLEAN KILL TO THE HEART OR LUNGS!", "YOU KILLED ONE DEER WITH A HEART HIT, BUT YOU NEEDED TWO SUCH KILLS!",
		  "YOU KILLED ONE DEER, BUT YOU NEEDED A HEART SHOT!", "YOU KILLED NO DEER, YOU NEEDED A HEART SHOT!"
	};
	
	/// <summary>
	/// Four camouflage names. These constants are separate members from the CamoID list declared
	/// below, which starts out null.
	/// </summary>
	public const string CamoID1 = "BowHunter_Woodland";
	public const string CamoID2 = "BowHunter_DarkBrush";
	public const string CamoID3 = "BowHunter_DarkWoodland";
	public const string CamoID4 = "BowHunter_NorthWestern";
	
	/// <summary>
	/// Name for the region currently being played, stored as a single value.
	/// </summary>
	public const string RegionPlaying = "BowHunter_RegionPlaying";
	
	/// <summary>
	/// Starting balances held only in memory. They are shared by every script, survive scene
	/// changes and return to these numbers when the process restarts. They are int, while
	/// levelMoney and levelGold are float.
	/// </summary>
	public static int totalMoney = 10000;
	public static int totalGold = 1000;
	
	
	/// <summary>
	/// Fifteen mutable values that fall steadily from 300 down to 1, each smaller than the one
	/// before (300, 150, 100, 75 and so on).
	/// </summary>
	public static int arrowMod_Val1 = 300;
	public static int arrowMod_Val2 = 150;
	public static int arrowMod_Val3 = 100;
	public static int arrowMod_Val4 = 75;
	public static int arrowMod_Val5 = 50;
	public static int arrowMod_Val6 = 40;
	public static int arrowMod_Val7 = 30;
	public static int arrowMod_Val8 = 20;
	public static int arrowMod_Val9 = 15;
	public static int arrowMod_Val10 = 10;
	public static int arrowMod_Val11 = 8;
	public static int arrowMod_Val12 = 6;
	public static int arrowMod_Val13 = 4;
	public static int arrowMod_Val14 = 2;
	public static int arrowMod_Val15 = 1;
	
	/// <summary>
	/// These floats start at 0. Moving one into the int totals needs an explicit cast, which
	/// truncates toward zero, so 12.9 becomes 12 and any fraction is lost.
	/// </summary>
	public static float levelMoney = 0;
    public static float levelGold = 0;
	
	
	/// <summary>
	/// Every list field has no initializer, so it stays null until some code assigns it. Reading
	/// Count or indexing before that throws NullReferenceException. All the lists hold strings, so
	/// prices and stats must be parsed before any arithmetic.
	/// </summary>
	public static List<string> OpticsDesc;
	public static List<string> OpticsPrice_Cash;
	public static List<string> OpticsPrice_Gold;
	
	/// <summary>
	/// Accessory descriptions and prices, kept as three separate lists.
	/// </summary>
	public static List<string> AcessoriesDesc;
	public static List<string> Acessories_Cash;
	public static List<string> Acessories_Gold;
	
	/// <summary>
	/// Nine bow lists. Nothing here ties their lengths together, so reading the same index across
	/// them only works if whoever fills them keeps every list the same length and order.
	/// </summary>
	public static List<string> BowID;
	public static List<string> BowName;
	public static List<string> BowFPS;
	public static List<string> DrawWeight;
	public static List<string> HitPower;
	public static List<string> BowRange;
	public static List<string> BowDesc;
	public static List<string> BowPrice_Cash;
	public static List<string> BowPrice_Gold;
	
	/// <summary>
	/// Eight arrow lists. Requirement, weight and break point are also text and need parsing before
	/// comparison.
	/// </summary>
	public static List<string> ArrowID;
	public static List<string> ArrowName;
	public static List<string> ArrowPrice_Cash;
	public static List<string> ArrowPrice_Gold;
	public static List<string> Arrow_ReqLevel;
	public static List<string> Arrow_wt;
	public static List<string> Arrow_breakPt;
	public static List<string> ArrowDesc;
	
	/// <summary>
	/// Camouflage lists, including an ID list, like the bow and arrow sets.
	/// </summary>
	public static List<string> CamoID;
	public static List<string> CamoName;
	public static List<string> CamoPrice_Cash;
	public static List<string> CamoPrice_Gold;
	public static List<string> Camo_ReqLevel;
	public static List<string> CamoDesc;
	
	/// <summary>
	/// The quiver, sight and stabilizer sets have no ID list. An item there is identified only by
	/// its position in the name list.
	/// </summary>
	public static List<string> QuiverName;
	public static List<string> QuiverPrice_Cash;
	public static List<string> QuiverPrice_Gold;
	public static List<string> Quiver_ReqLevel;
	public static List<string> QuiverDesc;
	
	public static List<string> SightName;
	public static List<string> SightPrice_Cash;
	public static List<string> SightPrice_Gold;
	public static List<string> Sight_ReqLevel;
	public static List<string> SightDesc;
	
	public static List<string> StabilizerName;
	public static List<string> StabilizerPrice_Cash;
	public static List<string> StabilizerPrice_Gold;
	public static List<string> Stabilizer_ReqLevel;
	public static List<string> StabilizerDesc;
	
	
	/// <summary>
	/// The address ends in a slash, so a relative path appended to it needs no leading slash.
	/// </summary>
	public const string serverLink = "http://game-server.example/";
	/// <summary>
	/// Name for the player's identifier, which uses the same prefix as the other saved names.
	/// </summary>
	public const string playerId = "BowHunter_playerID";
	
	public const string cheatName2 = "sampleuser2";
    public const string cheatName3 = "sampleuser3";
    public const string cheatName4 = "sampleuser4";
	
	/// <summary>
	/// These three are plain text without the shared prefix, unlike the lookup names above.
	/// </summary>
	public const string versionNumber = "1.3";
	public const string APP_TITLE = "BowHunter2015";	
	public const string APP_PNAME = "com.example.bowhunter2015";
	/// <summary>
	/// Compile-time integers, so changing them takes a rebuild before any caller sees the new
	/// value.
	/// </summary>
	public const int DAYS_UNTIL_PROMPT = 1;
    public const int LAUNCHES_UNTIL_PROMPT = 2;
	
	/// <summary>
	/// The text of ArrowAwardNow ends in StartArrowAwardCount, so its identifier and its text
	/// differ.
	/// </summary>
	public const string ArrowAwardNow = "BowHunter_StartArrowAwardCount";
	public const string LastArrowAward ="BowHunter_LastArrowAward";
	public const string AdCounter = "BowHunter_AdCounter";
	public const string TournamentHuntNum = "BowHunter_TTournamentHuntNum";
	
	
	/// <summary>
	/// A grid of 3 days by 5 hunts gives 15 names. The text follows Day{d}Hunt{h}; for example, d =
	/// 2 and h = 4 gives "BowHunter_TournamentDay2Hunt4".
	/// </summary>
	public const string TournamentDay1Hunt1 = "BowHunter_TournamentDay1Hunt1";
	public const string TournamentDay1Hunt2 = "BowHunter_TournamentDay1Hunt2";
	public const string TournamentDay1Hunt3 = "BowHunter_TournamentDay1Hunt3";
	public const string TournamentDay1Hunt4 = "BowHunter_TournamentDay1Hunt4";
	public const string TournamentDay1Hunt5 = "BowHunter_TournamentDay1Hunt5";
	
	public const string TournamentDay2Hunt1 = "BowHunter_TournamentDay2Hunt1";
	public const string TournamentDay2Hunt2 = "BowHunter_TournamentDay2Hunt2";
	public const string TournamentDay2Hunt3 = "BowHunter_TournamentDay2Hunt3";
	public const string TournamentDay2Hunt4 = "BowHunter_TournamentDay2Hunt4";
	public const string TournamentDay2Hunt5 = "BowHunter_TournamentDay2Hunt5";
	
	public const string TournamentDay3Hunt1 = "BowHunter_TournamentDay3Hunt1";
	public const string TournamentDay3Hunt2 = "BowHunter_TournamentDay3Hunt2";
	public const string TournamentDay3Hunt3 = "BowHunter_TournamentDay3Hunt3";
	public const string TournamentDay3Hunt4 = "BowHunter_TournamentDay3Hunt4";
	public const string TournamentDay3Hunt5 = "BowHunter_TournamentDay3Hunt5";
	
	/// <summary>
	/// One setup name per tournament day.
	/// </summary>
	public const string TournamentDay1Setup = "BowHunter_TournamentDay1Setup";
	public const string TournamentDay2Setup = "BowHunter_TournamentDay2Setup";
	public const string TournamentDay3Setup = "BowHunter_TournamentDay3Setup";
	
	/// <summary>
	/// The five hunt-cleared names carry no day in their text, unlike the day-by-hunt grid, so one
	/// set serves all three days.
	/// </summary>
	public const string TournamentHunt1Cleared = "BowHunter_TournamentHunt1Cleared";	
    public const string TournamentHunt2Cleared = "BowHunter_TournamentHunt2Cleared";
	public const string TournamentHunt3Cleared = "BowHunter_TournamentHunt3Cleared";
	public const string TournamentHunt4Cleared = "BowHunter_TournamentHunt4Cleared";
	public const string TournamentHunt5Cleared = "BowHunter_TournamentHunt5Cleared";
	
	/// <summary>
	/// One cleared name per day, separate from the per-hunt cleared names.
	/// </summary>
	public const string TournamentDay1Cleared = "BowHunter_TournamentDay1Cleared";
	public const string TournamentDay2Cleared = "BowHunter_TournamentDay2Cleared";
	public const string TournamentDay3Cleared = "BowHunter_TournamentDay3Cleared";
	
	/// <summary>
	/// Scores are kept in several families of three: per tournament, a temporary copy per
	/// tournament, per day, and the present score per day further down.
	/// </summary>
	public const string Tournament1Score = "BowHunter_Tournament1Score";
	public const string Tournament2Score = "BowHunter_Tournament2Score";
	public const string Tournament3Score = "BowHunter_Tournament3Score";
	
	public const string Tournament1ScoreTemp = "BowHunter_Tournament1ScoreTemp";
	public const string Tournament2ScoreTemp = "BowHunter_Tournament2ScoreTemp";
	public const string Tournament3ScoreTemp = "BowHunter_Tournament3ScoreTemp";
	
	public const string TournamentDay1Score = "BowHunter_TournamentDay1Score";
	public const string TournamentDay2Score = "BowHunter_TournamentDay2Score";
	public const string TournamentDay3Score = "BowHunter_TournamentDay3Score";
	
	/// <summary>
	/// Per-day time values come in two forms, the Now names and the Hour names declared just after.
	/// </summary>
	public const string TournamentDay1Now = "BowHunter_TournamentDay1Now";
	public const string TournamentDay2Now = "BowHunter_TournamentDay2Now";
	public const string TournamentDay3Now = "BowHunter_TournamentDay3Now";
	
	public const string TournamentIsAgreed = "BowHunter_TournamentIsAgreed";	
	public const string TournamentDay1Hour = "BowHunter_TournamentDay1Hour";
	public const string TournamentDay2Hour = "BowHunter_TournamentDay2Hour";
	public const string TournamentDay3Hour = "BowHunter_TournamentDay3Hour";
	
	/// <summary>
	/// The TournamentID name is const, while the three numeric IDs that follow are mutable statics
	/// with consecutive values, so a script can reassign them at run time.
	/// </summary>
	public const string TournamentID = "BowHunter_TournamentID";
	public static int tournament1ID = 24;
	public static int tournament2ID = 25;
	public static int tournament3ID = 26;
	
	/// <summary>
	/// Present-score names per day, plus a rewarded flag and the name for the last tournament
	/// identifier.
	/// </summary>
	public const string PresentTournamentScoreDay1 = "BowHunter_PresentTournamentScoreDay1";
	public const string PresentTournamentScoreDay2 = "BowHunter_PresentTournamentScoreDay2";
	public const string PresentTournamentScoreDay3 = "BowHunter_PresentTournamentScoreDay3";
	public const string TournamentRewarded = "BowHunter_TournamentRewarded";
	public const string LastTournamentID = "BowHunter_LastTournamentID";
	
		
	void Start () 
	{		
		
	}
	
	void Update () 
	{
	
	}	
}
