/*
 * Keeps the game's saved player state in Unity's PlayerPrefs key-value store: hunt progress per
 * region, tournament progress, currencies, equipped gear, owned item counts, per-bow decay values,
 * avatar choices and app bookkeeping. Every method is a static one-line wrapper that writes or
 * reads exactly one fixed key beginning with "BowHunter_", so no state is held in this class and
 * callers need no instance. The keys themselves are the shared state: any scene can write a value
 * and any other scene can read it back, even across launches. No method calls PlayerPrefs.Save, so
 * values reach disk only when Unity flushes its preferences.
 */
using UnityEngine;

/// <summary>
/// The class derives from MonoBehaviour but declares only static members, so it can be attached to
/// a GameObject but is used through the type name, for example BowHunterMemory.GetGold(). Each
/// getter calls the PlayerPrefs overload with no default (or with 0), so a key that has never been
/// written reads back as 0, 0.0f or an empty string. A maintainer adding state should add a new
/// Set/Get pair with a new unique key. Reusing a key across different types makes the two accessors
/// read different stored values, or the default.
/// </summary>
public class BowHunterMemory : MonoBehaviour {

	/// <summary>
	/// Stores the flag as a plain int. Any value is accepted, and nothing here limits it to 0 or 1.
	/// Because GetFirstTimePlayed returns 0 for a fresh install, a caller that writes 1 can tell a
	/// returning player apart from a first launch.
	/// </summary>
	public static void SetFirstTimePlayed(int firstTimePlayed){
		PlayerPrefs.SetInt("BowHunter_FirstTimePlayed",firstTimePlayed);
	}
	
	/// <summary>
	/// Returns 0 when the key was never set, for example after the preferences are deleted. So 0
	/// means both "not yet set" and any explicit 0 the caller wrote.
	/// </summary>
	public static int GetFirstTimePlayed(){
		return PlayerPrefs.GetInt("BowHunter_FirstTimePlayed");
	}
	
	/// <summary>
	/// Writes the intro-video marker under its own key, independent of the first-time flag. Setting
	/// one never changes the other, so a caller can show the video and the first-play flow
	/// separately.
	/// </summary>
	public static void SetIntroVideoPlayed(int videoPlayed){
		PlayerPrefs.SetInt("BowHunter_IntroVideoPlayed",videoPlayed);
	}
	
	/// <summary>
	/// Reads the intro-video marker. It returns 0 until SetIntroVideoPlayed has stored something,
	/// so a check such as GetIntroVideoPlayed() == 0 is true on a fresh install.
	/// </summary>
	public static int GetIntroVideoPlayed(){
		return PlayerPrefs.GetInt("BowHunter_IntroVideoPlayed");
	}
	
	/// <summary>
	/// Starts the R3 cash-hunt slots: fifteen Set/Get pairs numbered 1 to 15. Each number is baked
	/// into both the method name and the key, so there is no indexed access. A caller that wants
	/// hunt n must pick the matching method itself, and adding a sixteenth hunt needs a new pair
	/// with a new key.
	/// </summary>
	public static void SetCashHunt1PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt1PlayedR3",cash_hunt);
	}
	
	/// <summary>
	/// Reads slot 1 for R3. An unplayed slot and one explicitly set to 0 both return 0, since
	/// PlayerPrefs.GetInt falls back to 0 for a missing key.
	/// </summary>
	public static int GetCashHunt1PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt1PlayedR3");
	}
	
	/// <summary>
	/// Same pattern as slot 1, keyed "BowHunter_CashHunt2PlayedR3". Writing it replaces whatever
	/// value was there before; nothing is accumulated.
	/// </summary>
	public static void SetCashHunt2PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt2PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt2PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt2PlayedR3");
	}
	
	public static void SetCashHunt3PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt3PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt3PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt3PlayedR3");
	}
	
	public static void SetCashHunt4PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt4PlayedR3",cash_hunt);
	}
	
	/// <summary>
	/// Reads slot 4; the value is whatever int the last SetCashHunt4PlayedR3 stored, or 0 if none.
	/// </summary>
	public static int GetCashHunt4PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt4PlayedR3");
	}
	
	public static void SetCashHunt5PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt5PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt5PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt5PlayedR3");
	}
	
	public static void SetCashHunt6PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt6PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt6PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt6PlayedR3");
	}
	
	/// <summary>
	/// Slot 7 for R3. Like every slot, it is a separate key, so clearing one hunt's marker means
	/// writing a value to that slot alone.
	/// </summary>
	public static void SetCashHunt7PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt7PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt7PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt7PlayedR3");
	}
	
	public static void SetCashHunt8PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt8PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt8PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt8PlayedR3");
	}
	
	public static void SetCashHunt9PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt9PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt9PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt9PlayedR3");
	}

	/// <summary>
	/// Slot 10 begins the two-digit keys. The key string is matched exactly, so
	/// "BowHunter_CashHunt10PlayedR3" and "BowHunter_CashHunt1PlayedR3" are unrelated entries even
	/// though one starts with the other.
	/// </summary>
	public static void SetCashHunt10PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt10PlayedR3",cash_hunt);
	}
	
	public static int GetCashHunt10PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt10PlayedR3");
	}

	/// <summary>
	/// From slot 11 on, the call has a space after the comma. That has no effect on the key, which
	/// stays "BowHunter_CashHunt11PlayedR3".
	/// </summary>
	public static void SetCashHunt11PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt11PlayedR3", cash_hunt);
	}

	public static int GetCashHunt11PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt11PlayedR3");
	}

	public static void SetCashHunt12PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt12PlayedR3", cash_hunt);
	}

	public static int GetCashHunt12PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt12PlayedR3");
	}

	public static void SetCashHunt13PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt13PlayedR3", cash_hunt);
	}

	public static int GetCashHunt13PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt13PlayedR3");
	}

	public static void SetCashHunt14PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt14PlayedR3", cash_hunt);
	}

	public static int GetCashHunt14PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt14PlayedR3");
	}

	/// <summary>
	/// Slot 15 is the last R3 cash-hunt key. The R4 set below repeats the same fifteen numbers with
	/// the suffix R4, so the two regions never share storage.
	/// </summary>
	public static void SetCashHunt15PlayedR3(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt15PlayedR3", cash_hunt);
	}

	/// <summary>
	/// Reads the final R3 cash-hunt slot, returning 0 if it was never written.
	/// </summary>
	public static int GetCashHunt15PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt15PlayedR3");
	}

 //for r4

	public static void SetCashHunt1PlayedR4(int cash_hunt){
		// Opens the R4 cash-hunt slots, a separate set of fifteen keys ending in "R4". Writing
		// slot 1 for R4 leaves "BowHunter_CashHunt1PlayedR3" untouched, so progress in one region
		// cannot overwrite the other.
		PlayerPrefs.SetInt("BowHunter_CashHunt1PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt1PlayedR4(){
		// Reads R4 slot 1, or 0 if unset. Callers that track both regions must choose the R3 or R4
		// getter themselves; no method here takes a region argument.
		return PlayerPrefs.GetInt("BowHunter_CashHunt1PlayedR4");
	}
	
	public static void SetCashHunt2PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt2PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt2PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt2PlayedR4");
	}
	
	public static void SetCashHunt3PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt3PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt3PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt3PlayedR4");
	}
	
	/// <summary>
	/// R4 slot 4. It is written and read like the R3 slots, with a different key suffix only.
	/// </summary>
	public static void SetCashHunt4PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt4PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt4PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt4PlayedR4");
	}
	
	public static void SetCashHunt5PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt5PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt5PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt5PlayedR4");
	}
	
	public static void SetCashHunt6PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt6PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt6PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt6PlayedR4");
	}
	
	public static void SetCashHunt7PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt7PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt7PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt7PlayedR4");
	}
	
	public static void SetCashHunt8PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt8PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt8PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt8PlayedR4");
	}
	
	/// <summary>
	/// R4 slot 9. The declaration is followed by a trailing tab, which has no effect.
	/// </summary>
	public static void SetCashHunt9PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt9PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt9PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt9PlayedR4");
	}	
	
	/// <summary>
	/// R4 slot 10. It uses the two-digit key "BowHunter_CashHunt10PlayedR4".
	/// </summary>
	public static void SetCashHunt10PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt10PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt10PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt10PlayedR4");
	}
	
	public static void SetCashHunt11PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt11PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt11PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt11PlayedR4");
	}
	
	public static void SetCashHunt12PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt12PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt12PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt12PlayedR4");
	}
	
	public static void SetCashHunt13PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt13PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt13PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt13PlayedR4");
	}
	
	public static void SetCashHunt14PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt14PlayedR4",cash_hunt);
	}
	
	public static int GetCashHunt14PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt14PlayedR4");
	}

	/// <summary>
	/// R4 slot 15, the last cash-hunt key for either region.
	/// </summary>
	public static void SetCashHunt15PlayedR4(int cash_hunt){
		PlayerPrefs.SetInt("BowHunter_CashHunt15PlayedR4", cash_hunt);
	}

	public static int GetCashHunt15PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_CashHunt15PlayedR4");
	}

	
	/// <summary>
	/// Starts the invitational-hunt markers: four numbered slots for R3, followed by four for R4.
	/// They use the "InvitationalHunt" prefix, so they are independent of the cash-hunt slots with
	/// the same numbers.
	/// </summary>
	public static void SetInvitationalHunt1PlayedR3(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt1PlayedR3",inv_hunt);
	}
	
	/// <summary>
	/// Reads R3 invitational slot 1, returning 0 until a value is written.
	/// </summary>
	public static int GetInvitationalHunt1PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt1PlayedR3");
	}
	
	public static void SetInvitationalHunt2PlayedR3(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt2PlayedR3",inv_hunt);
	}
	
	public static int GetInvitationalHunt2PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt2PlayedR3");
	}
	
	public static void SetInvitationalHunt3PlayedR3(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt3PlayedR3",inv_hunt);
	}
	
	public static int GetInvitationalHunt3PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt3PlayedR3");
	}
	
	/// <summary>
	/// R3 invitational slot 4, the highest invitational number for R3.
	/// </summary>
	public static void SetInvitationalHunt4PlayedR3(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt4PlayedR3",inv_hunt);
	}
	
	public static int GetInvitationalHunt4PlayedR3(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt4PlayedR3");
	}

	/// <summary>
	/// The R4 invitational slots mirror the R3 ones, with the suffix R4 on each key.
	/// </summary>
	public static void SetInvitationalHunt1PlayedR4(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt1PlayedR4",inv_hunt);
	}
	
	/// <summary>
	/// Reads R4 invitational slot 1, independent of the R3 slot with the same number.
	/// </summary>
	public static int GetInvitationalHunt1PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt1PlayedR4");
	}
	
	public static void SetInvitationalHunt2PlayedR4(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt2PlayedR4",inv_hunt);
	}
	
	public static int GetInvitationalHunt2PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt2PlayedR4");
	}
	
	public static void SetInvitationalHunt3PlayedR4(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt3PlayedR4",inv_hunt);
	}
	
	public static int GetInvitationalHunt3PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt3PlayedR4");
	}
	
	/// <summary>
	/// R4 invitational slot 4, the last invitational key.
	/// </summary>
	public static void SetInvitationalHunt4PlayedR4(int inv_hunt){
		PlayerPrefs.SetInt("BowHunter_InvitationalHunt4PlayedR4",inv_hunt);
	}
	
	public static int GetInvitationalHunt4PlayedR4(){
		return PlayerPrefs.GetInt("BowHunter_InvitationalHunt4PlayedR4");
	}
	
	/// <summary>
	/// Saves the avatar name under the key "BowHunter_AvatarName", not "PlayerName". Any other code
	/// that reads the store directly must use that exact key.
	/// </summary>
	public static void SetPlayerName(string playerName){
		PlayerPrefs.SetString("BowHunter_AvatarName",playerName);
	}
	
	/// <summary>
	/// Returns an empty string when no name has been stored. A caller can therefore test for an
	/// empty result to decide whether to ask for a name.
	/// </summary>
	public static string GetPlayerName(){
		return PlayerPrefs.GetString("BowHunter_AvatarName");
	}
	
	/// <summary>
	/// Stores gender as an int code. No mapping from codes to genders appears here, so the meaning
	/// of each value belongs to the callers. An unset key reads as 0, which is indistinguishable
	/// from an explicit 0.
	/// </summary>
	public static void SetPlayerGender(int gender){
		PlayerPrefs.SetInt("BowHunter_Gender",gender);
	}
	
	/// <summary>
	/// Reads the gender code; 0 if never stored.
	/// </summary>
	public static int GetPlayerGender(){
		return PlayerPrefs.GetInt("BowHunter_Gender");
	}
	
	/// <summary>
	/// Stores the login as a string in the same preference store as the other values. It overwrites
	/// any earlier login.
	/// </summary>
	public static void SetPlayerLogin(string login){
		PlayerPrefs.SetString("BowHunter_Login",login);
	}
	
	/// <summary>
	/// Returns the stored login, or an empty string if none was saved.
	/// </summary>
	public static string GetPlayerLogin(){
		return PlayerPrefs.GetString("BowHunter_Login");
	}
	
	/// <summary>
	/// Stores the e-mail as a string under "BowHunter_PlayerEmail". It is overwritten on each call.
	/// </summary>
	public static void SetPlayerEmail(string playerEmail){
		PlayerPrefs.SetString("BowHunter_PlayerEmail",playerEmail);
	}
	
	/// <summary>
	/// Returns the stored e-mail, or an empty string if none was saved.
	/// </summary>
	public static string GetPlayerEmail(){
		return PlayerPrefs.GetString("BowHunter_PlayerEmail");
	}
	
	/// <summary>
	/// Overwrites the balance rather than adding to it. To award 100 to a player holding 250, a
	/// caller must do SetOBuck(GetOBuck() + 100), which stores 350. The sum is ordinary C# int
	/// arithmetic, so in the default unchecked context it wraps negative past 2,147,483,647.
	/// </summary>
	public static void SetOBuck(int oBuck){
		PlayerPrefs.SetInt("BowHunter_OBuck",oBuck);
	}
	
	/// <summary>
	/// Reads the balance, 0 for a new player.
	/// </summary>
	public static int GetOBuck(){
		return PlayerPrefs.GetInt("BowHunter_OBuck");
	}
	
	/// <summary>
	/// Same overwrite rule as SetOBuck. Spending 30 from 200 means SetGold(GetGold() - 30), which
	/// stores 170. Nothing here stops the value from going negative.
	/// </summary>
	public static void SetGold(int gold){
		PlayerPrefs.SetInt("BowHunter_Gold",gold);
	}
	
	/// <summary>
	/// Reads the gold balance, 0 when unset.
	/// </summary>
	public static int GetGold(){
		return PlayerPrefs.GetInt("BowHunter_Gold");
	}
	
	/// <summary>
	/// Stores which bow is equipped as an int code. Because an unset key reads as 0, a fresh
	/// install reports 0 here. Any code that treats 0 as a real bow index will therefore see that
	/// bow as equipped by default.
	/// </summary>
	public static void SetBowEquipped(int bowEquippped){
		PlayerPrefs.SetInt("BowHunter_BowEquipped",bowEquippped);
	}
	
	/// <summary>
	/// Reads the equipped-bow code, or 0 if never set.
	/// </summary>
	public static int GetBowEquipped(){
		return PlayerPrefs.GetInt("BowHunter_BowEquipped");
	}
	
	/// <summary>
	/// Stores the equipped-arrow code. It has the same default-0 behaviour as the bow slot and is
	/// separate from the per-type arrow counters further down.
	/// </summary>
	public static void SetArrowEquipped(int arrowEquippped){
		PlayerPrefs.SetInt("BowHunter_ArrowEquipped",arrowEquippped);
	}
	
	public static int GetArrowEquipped(){
		return PlayerPrefs.GetInt("BowHunter_ArrowEquipped");
	}
	
	/// <summary>
	/// Stores the equipped-sight code, independent of the sight inventory counts (Sight1Number and
	/// so on).
	/// </summary>
	public static void SetSightEquipped(int sightEquippped){
		PlayerPrefs.SetInt("BowHunter_SightEquipped",sightEquippped);
	}
	
	public static int GetSightEquipped(){
		return PlayerPrefs.GetInt("BowHunter_SightEquipped");
	}
	
	/// <summary>
	/// Stores the equipped-stabilizer code under its own key.
	/// </summary>
	public static void SetStabilizerEquipped(int stabilizerEquippped){
		PlayerPrefs.SetInt("BowHunter_StabilizerEquipped",stabilizerEquippped);
	}
	
	public static int GetStabilizerEquipped(){
		return PlayerPrefs.GetInt("BowHunter_StabilizerEquipped");
	}
	
	/// <summary>
	/// Stores the equipped-quiver code under its own key.
	/// </summary>
	public static void SetQuiverEquipped(int quiverEquippped){
		PlayerPrefs.SetInt("BowHunter_QuiverEquipped",quiverEquippped);
	}
	
	public static int GetQuiverEquipped(){
		return PlayerPrefs.GetInt("BowHunter_QuiverEquipped");
	}
	
	/// <summary>
	/// Stores the equipped-camouflage code. This is separate from the four camo-pack keys at the
	/// end of the class, which are written by SetCamoPack1 to SetCamoPack4.
	/// </summary>
	public static void SetCamouflageEquipped(int camouflageEquippped){
		PlayerPrefs.SetInt("BowHunter_CamouflageEquipped",camouflageEquippped);
	}
	
	public static int GetCamouflageEquipped(){
		return PlayerPrefs.GetInt("BowHunter_CamouflageEquipped");
	}
	
	/// <summary>
	/// Stores the energy-drink slot value as an int.
	/// </summary>
	public static void SetEnergyDrinkEquipped(int energyDrinkEquippped){
		PlayerPrefs.SetInt("BowHunter_EnergyDrinkEquipped",energyDrinkEquippped);
	}
	
	public static int GetEnergyDrinkEquipped(){
		return PlayerPrefs.GetInt("BowHunter_EnergyDrinkEquipped");
	}
	
	/// <summary>
	/// The key here is "BowHunter_rangefinderBatteryEquipped", starting with a lowercase letter and
	/// containing "Battery", although the method name does not. Keys are case-sensitive, so the
	/// string must be copied exactly when referring to this entry.
	/// </summary>
	public static void SetRangefinderEquipped(int rangefinderEquippped){
		PlayerPrefs.SetInt("BowHunter_rangefinderBatteryEquipped",rangefinderEquippped);
	}
	
	/// <summary>
	/// Reads the rangefinder slot through the same key as SetRangefinderEquipped.
	/// </summary>
	public static int GetRangefinderEquipped(){
		return PlayerPrefs.GetInt("BowHunter_rangefinderBatteryEquipped");
	}
	
	/// <summary>
	/// The rangefinder time is stored as an int, while the elapsed time below is a float under a
	/// different key. The two are read and written separately, and nothing here relates one to the
	/// other.
	/// </summary>
	public static void SetRangeFinderTime(int rangefinderTime){
		PlayerPrefs.SetInt("BowHunter_rangefinderBatteryTime",rangefinderTime);
	}
	
	/// <summary>
	/// Reads the integer rangefinder time, or 0 when unset.
	/// </summary>
	public static int GetRangeFinderTime(){
		return PlayerPrefs.GetInt("BowHunter_rangefinderBatteryTime");
	}
	
	/// <summary>
	/// Stores the elapsed value as a single-precision float. Fractions survive, for example 12.5f
	/// reads back as 12.5f. Precision is about seven significant digits.
	/// </summary>
	public static void SetRangeFinderTimeElapsed(float rangefinderTimeElapsed){
		PlayerPrefs.SetFloat("BowHunter_rangefinderBatteryTimeElapsed",rangefinderTimeElapsed);
	}
	
	/// <summary>
	/// Returns 0.0f when no elapsed value was stored.
	/// </summary>
	public static float GetRangeFinderTimeElapsed(){
		return PlayerPrefs.GetFloat("BowHunter_rangefinderBatteryTimeElapsed");
	}
	
	/// <summary>
	/// Stores the HunterMunch slot as an int under "BowHunter_HunterMunchEquipped".
	/// </summary>
	public static void SetHunterMunchEquipped(int hunterMunchEquippped){
		PlayerPrefs.SetInt("BowHunter_HunterMunchEquipped",hunterMunchEquippped);
	}
	
	public static int GetHunterMunchEquipped(){
		return PlayerPrefs.GetInt("BowHunter_HunterMunchEquipped");
	}
	
	/// <summary>
	/// Like the rangefinder, the thermal slot uses a lowercase "thermalBattery" key. Its three
	/// values (equipped, time, elapsed) live in three separate entries.
	/// </summary>
	public static void SetThermalEquipped(int thermalEquippped){
		PlayerPrefs.SetInt("BowHunter_thermalBatteryEquipped",thermalEquippped);
	}
	
	public static int GetThermalEquipped(){
		return PlayerPrefs.GetInt("BowHunter_thermalBatteryEquipped");
	}
	
	/// <summary>
	/// Integer thermal time, paired with the float elapsed value below.
	/// </summary>
	public static void SetThermalTime(int thermalTime){
		PlayerPrefs.SetInt("BowHunter_thermalBatteryTime",thermalTime);
	}
	
	public static int GetThermalTime(){
		return PlayerPrefs.GetInt("BowHunter_thermalBatteryTime");
	}
	
	/// <summary>
	/// Stores thermal elapsed time as a float. It is saved independently of SetThermalTime, so
	/// updating one does not update the other.
	/// </summary>
	public static void SetThermalTimeElapsed(float thermalTimeElapsed){
		PlayerPrefs.SetFloat("BowHunter_thermalBatteryTimeElapsed",thermalTimeElapsed);
	}
	
	/// <summary>
	/// Returns 0.0f if no thermal elapsed value exists.
	/// </summary>
	public static float GetThermalTimeElapsed(){
		return PlayerPrefs.GetFloat("BowHunter_thermalBatteryTimeElapsed");
	}
	
	/// <summary>
	/// Stores the salt-lick slot as an int.
	/// </summary>
	public static void SetSaltLickEquipped(int saltLickEquippped){
		PlayerPrefs.SetInt("BowHunter_SaltLickEquipped",saltLickEquippped);
	}
	
	public static int GetSaltLickEquipped(){
		return PlayerPrefs.GetInt("BowHunter_SaltLickEquipped");
	}

	/// <summary>
	/// Stores the corn slot as an int.
	/// </summary>
	public static void SetCornEquipped(int cornEquippped){
		PlayerPrefs.SetInt("BowHunter_CornEquipped",cornEquippped);
	}
	
	public static int GetCornEquipped(){
		return PlayerPrefs.GetInt("BowHunter_CornEquipped");
	}
	
	/// <summary>
	/// Stores the optics-slot code, separate from the four optics inventory counters.
	/// </summary>
	public static void SetOpticsEquipped(int opticsEquippped){
		PlayerPrefs.SetInt("BowHunter_OpticsEquipped",opticsEquippped);
	}
	
	public static int GetOpticsEquipped(){
		return PlayerPrefs.GetInt("BowHunter_OpticsEquipped");
	}
	
	/// <summary>
	/// Male and female faces use separate keys, so changing the gender code does not erase the
	/// other gender's choice. Both faces read 0 until set.
	/// </summary>
	public static void SetMaleFace(int maleface){
		PlayerPrefs.SetInt("BowHunter_MaleFace",maleface);
	}
	
	public static int GetMaleFace(){
		return PlayerPrefs.GetInt("BowHunter_MaleFace");
	}
	
	/// <summary>
	/// Stores the female face choice, independent of the male one.
	/// </summary>
	public static void SetFemaleFace(int femaleface){
		PlayerPrefs.SetInt("BowHunter_FemaleFace",femaleface);
	}
	
	public static int GetFemaleFace(){
		return PlayerPrefs.GetInt("BowHunter_FemaleFace");
	}
	
	/// <summary>
	/// Stores the male hair choice under its own key.
	/// </summary>
	public static void SetMaleHair(int malehair){
		PlayerPrefs.SetInt("BowHunter_MaleHair",malehair);
	}
	
	public static int GetMaleHair(){
		return PlayerPrefs.GetInt("BowHunter_MaleHair");
	}
	
	/// <summary>
	/// Stores the female hair choice, again separate from the male value.
	/// </summary>
	public static void SetFemaleHair(int femalehair){
		PlayerPrefs.SetInt("BowHunter_FemaleHair",femalehair);
	}
	
	public static int GetFemaleHair(){
		return PlayerPrefs.GetInt("BowHunter_FemaleHair");
	}
	
	
	/// <summary>
	/// Begins eighteen arrow counters, keyed "BowHunter_Arrow1Number" to "BowHunter_Arrow18Number".
	/// Each holds an int count that is overwritten, not incremented. Adding 12 arrows to a stock of
	/// 24 means calling SetArrow1Counter(GetArrow1Counter() + 12), which stores 36.
	/// </summary>
	public static void SetArrow1Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow1Number",arrows);
	}
	
	/// <summary>
	/// Returns the stored count, 0 if this arrow type was never written.
	/// </summary>
	public static int GetArrow1Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow1Number");
	}
	
	public static void SetArrow2Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow2Number",arrows);
	}
	
	public static int GetArrow2Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow2Number");
	}
	
	public static void SetArrow3Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow3Number",arrows);
	}
	
	public static int GetArrow3Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow3Number");
	}
	
	public static void SetArrow4Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow4Number",arrows);
	}
	
	public static int GetArrow4Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow4Number");
	}
	
	public static void SetArrow5Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow5Number",arrows);
	}
	
	public static int GetArrow5Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow5Number");
	}
	
	public static void SetArrow6Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow6Number",arrows);
	}
	
	public static int GetArrow6Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow6Number");
	}
	
	public static void SetArrow7Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow7Number",arrows);
	}
	
	public static int GetArrow7Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow7Number");
	}
	
	public static void SetArrow8Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow8Number",arrows);
	}
	
	public static int GetArrow8Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow8Number");
	}
	
	public static void SetArrow9Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow9Number",arrows);
	}
	
	public static int GetArrow9Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow9Number");
	}
	
	/// <summary>
	/// Arrow counter 10. As with all numbered keys, "Arrow10Number" and "Arrow1Number" are distinct
	/// entries.
	/// </summary>
	public static void SetArrow10Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow10Number",arrows);
	}
	
	public static int GetArrow10Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow10Number");
	}
	
	public static void SetArrow11Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow11Number",arrows);
	}
	
	public static int GetArrow11Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow11Number");
	}
	
	public static void SetArrow12Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow12Number",arrows);
	}
	
	public static int GetArrow12Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow12Number");
	}
	
	public static void SetArrow13Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow13Number",arrows);
	}
	
	public static int GetArrow13Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow13Number");
	}
	
	public static void SetArrow14Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow14Number",arrows);
	}
	
	public static int GetArrow14Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow14Number");
	}
	
	public static void SetArrow15Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow15Number",arrows);
	}
	
	public static int GetArrow15Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow15Number");
	}
	
	/// <summary>
	/// Arrow counter 16, of the eighteen arrow counters.
	/// </summary>
	public static void SetArrow16Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow16Number",arrows);
	}
	
	public static int GetArrow16Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow16Number");
	}
	
	public static void SetArrow17Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow17Number",arrows);
	}
	
	public static int GetArrow17Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow17Number");
	}
	
	/// <summary>
	/// Arrow counter 18, the highest arrow key.
	/// </summary>
	public static void SetArrow18Counter(int arrows){
		PlayerPrefs.SetInt("BowHunter_Arrow18Number",arrows);
	}
	
	public static int GetArrow18Counter(){
		return PlayerPrefs.GetInt("BowHunter_Arrow18Number");
	}
	
	/// <summary>
	/// Starts fourteen sight counters, Sight1Number to Sight14Number, each an independent int
	/// overwritten on every call.
	/// </summary>
	public static void SetSight1Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight1Number",sights);
	}
	
	/// <summary>
	/// Returns 0 for a sight count that was never saved.
	/// </summary>
	public static int GetSight1Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight1Number");
	}
	
	public static void SetSight2Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight2Number",sights);
	}
	
	public static int GetSight2Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight2Number");
	}
	
	public static void SetSight3Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight3Number",sights);
	}
	
	public static int GetSight3Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight3Number");
	}
	
	public static void SetSight4Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight4Number",sights);
	}
	
	public static int GetSight4Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight4Number");
	}
	
	public static void SetSight5Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight5Number",sights);
	}
	
	public static int GetSight5Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight5Number");
	}
	
	public static void SetSight6Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight6Number",sights);
	}
	
	public static int GetSight6Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight6Number");
	}
	
	public static void SetSight7Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight7Number",sights);
	}
	
	public static int GetSight7Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight7Number");
	}
	
	public static void SetSight8Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight8Number",sights);
	}
	
	public static int GetSight8Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight8Number");
	}
	
	public static void SetSight9Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight9Number",sights);
	}
	
	public static int GetSight9Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight9Number");
	}
	
	/// <summary>
	/// Sight counter 10, the first two-digit sight key.
	/// </summary>
	public static void SetSight10Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight10Number",sights);
	}
	
	public static int GetSight10Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight10Number");
	}
	
	public static void SetSight11Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight11Number",sights);
	}
	
	public static int GetSight11Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight11Number");
	}
	
	public static void SetSight12Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight12Number",sights);
	}
	
	public static int GetSight12Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight12Number");
	}
	
	public static void SetSight13Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight13Number",sights);
	}
	
	public static int GetSight13Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight13Number");
	}
	
	/// <summary>
	/// Sight counter 14, the last sight key.
	/// </summary>
	public static void SetSight14Number(int sights){
		PlayerPrefs.SetInt("BowHunter_Sight14Number",sights);
	}
	
	public static int GetSight14Number(){
		return PlayerPrefs.GetInt("BowHunter_Sight14Number");
	}
	
	/// <summary>
	/// Starts seven quiver counters, each a separate int entry.
	/// </summary>
	public static void SetQuiver1Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver1Number",quivers);
	}
	
	/// <summary>
	/// Returns 0 when quiver 1 was never stored.
	/// </summary>
	public static int GetQuiver1Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver1Number");
	}
	
	public static void SetQuiver2Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver2Number",quivers);
	}
	
	public static int GetQuiver2Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver2Number");
	}
	
	public static void SetQuiver3Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver3Number",quivers);
	}
	
	public static int GetQuiver3Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver3Number");
	}
	
	public static void SetQuiver4Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver4Number",quivers);
	}
	
	public static int GetQuiver4Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver4Number");
	}
	
	public static void SetQuiver5Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver5Number",quivers);
	}
	
	public static int GetQuiver5Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver5Number");
	}
	
	public static void SetQuiver6Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver6Number",quivers);
	}
	
	public static int GetQuiver6Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver6Number");
	}
	
	/// <summary>
	/// Quiver counter 7, the last quiver key.
	/// </summary>
	public static void SetQuiver7Number(int quivers){
		PlayerPrefs.SetInt("BowHunter_Quiver7Number",quivers);
	}
	
	public static int GetQuiver7Number(){
		return PlayerPrefs.GetInt("BowHunter_Quiver7Number");
	}
	
	
	/// <summary>
	/// Starts six stabilizer counters. Each is written as a whole value, so the caller does any
	/// arithmetic.
	/// </summary>
	public static void SetStabilizer1Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer1Number",stabilizer);
	}
	
	public static int GetStabilizer1Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer1Number");
	}
	
	public static void SetStabilizer2Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer2Number",stabilizer);
	}
	
	public static int GetStabilizer2Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer2Number");
	}
	
	public static void SetStabilizer3Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer3Number",stabilizer);
	}
	
	public static int GetStabilizer3Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer3Number");
	}
	
	public static void SetStabilizer4Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer4Number",stabilizer);
	}
	
	public static int GetStabilizer4Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer4Number");
	}
	
	public static void SetStabilizer5Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer5Number",stabilizer);
	}
	
	/// <summary>
	/// Stabilizer counter 5; stabilizer 6 follows as the last of the six.
	/// </summary>
	public static int GetStabilizer5Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer5Number");
	}
	
	public static void SetStabilizer6Number(int stabilizer){
		PlayerPrefs.SetInt("BowHunter_Stabilizer6Number",stabilizer);
	}
	
	public static int GetStabilizer6Number(){
		return PlayerPrefs.GetInt("BowHunter_Stabilizer6Number");
	}
	
	/// <summary>
	/// Starts four optics counters. The parameter is named Optics with a capital letter, which only
	/// shadows nothing and has no effect on the stored key.
	/// </summary>
	public static void SetOptics1Number(int Optics){
		PlayerPrefs.SetInt("BowHunter_Optics1Number",Optics);
	}
	
	public static int GetOptics1Number(){
		return PlayerPrefs.GetInt("BowHunter_Optics1Number");
	}
	
	public static void SetOptics2Number(int Optics){
		PlayerPrefs.SetInt("BowHunter_Optics2Number",Optics);
	}
	
	public static int GetOptics2Number(){
		return PlayerPrefs.GetInt("BowHunter_Optics2Number");
	}
	
	public static void SetOptics3Number(int Optics){
		PlayerPrefs.SetInt("BowHunter_Optics3Number",Optics);
	}
	
	public static int GetOptics3Number(){
		return PlayerPrefs.GetInt("BowHunter_Optics3Number");
	}
	
	/// <summary>
	/// Optics counter 4, the last optics key.
	/// </summary>
	public static void SetOptics4Number(int Optics){
		PlayerPrefs.SetInt("BowHunter_Optics4Number",Optics);
	}
	
	public static int GetOptics4Number(){
		return PlayerPrefs.GetInt("BowHunter_Optics4Number");
	}
	
	/// <summary>
	/// Stores the R3 progression hunt number. R3 and R4 use separate keys, so each region tracks
	/// its own number.
	/// </summary>
	public static void SetProgressionHuntNumberR3(int progressionHuntNumber){
		PlayerPrefs.SetInt("BowHunter_ProgressionHuntNumberR3",progressionHuntNumber);
	}
	
	/// <summary>
	/// The getter is spelled with a lowercase "h" (GetProgressionhuntNumberR3), unlike the setter.
	/// Callers must use this exact spelling, but it reads the same key the setter writes. It
	/// returns 0 if nothing was stored.
	/// </summary>
	public static int GetProgressionhuntNumberR3(){
		return PlayerPrefs.GetInt("BowHunter_ProgressionHuntNumberR3");
	}

	/// <summary>
	/// Stores the R4 progression hunt number, independent of R3.
	/// </summary>
	public static void SetProgressionHuntNumberR4(int progressionHuntNumber){
		PlayerPrefs.SetInt("BowHunter_ProgressionHuntNumberR4",progressionHuntNumber);
	}
	
	/// <summary>
	/// Reads the R4 value and shares the lowercase-"h" spelling of the R3 getter. It returns 0 when
	/// unset.
	/// </summary>
	public static int GetProgressionhuntNumberR4(){
		return PlayerPrefs.GetInt("BowHunter_ProgressionHuntNumberR4");
	}
	
	/// <summary>
	/// Starts thirty-five bow counters, Bow1Number to Bow35Number. Each bow number also has a
	/// matching Decay key and DecayHuntNumber key further down, so bow n's full state spans three
	/// entries that callers update separately.
	/// </summary>
	public static void SetBow1Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow1Number",bow);
	}
	
	/// <summary>
	/// Returns 0 for a bow whose count was never stored.
	/// </summary>
	public static int GetBow1Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow1Number");
	}
	
	public static void SetBow2Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow2Number",bow);
	}
	
	public static int GetBow2Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow2Number");
	}
	
	public static void SetBow3Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow3Number",bow);
	}
	
	public static int GetBow3Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow3Number");
	}
	
	public static void SetBow4Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow4Number",bow);
	}
	
	public static int GetBow4Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow4Number");
	}
	
	public static void SetBow5Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow5Number",bow);
	}
	
	public static int GetBow5Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow5Number");
	}
	
	public static void SetBow6Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow6Number",bow);
	}
	
	public static int GetBow6Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow6Number");
	}
	
	public static void SetBow7Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow7Number",bow);
	}
	
	public static int GetBow7Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow7Number");
	}
	
	public static void SetBow8Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow8Number",bow);
	}
	
	public static int GetBow8Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow8Number");
	}
	
	public static void SetBow9Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow9Number",bow);
	}
	
	public static int GetBow9Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow9Number");
	}
	
	/// <summary>
	/// Bow counter 10, the first two-digit bow key.
	/// </summary>
	public static void SetBow10Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow10Number",bow);
	}
	
	public static int GetBow10Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow10Number");
	}
	
	public static void SetBow11Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow11Number",bow);
	}
	
	public static int GetBow11Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow11Number");
	}
	
	public static void SetBow12Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow12Number",bow);
	}
	
	public static int GetBow12Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow12Number");
	}
	
	public static void SetBow13Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow13Number",bow);
	}
	
	public static int GetBow13Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow13Number");
	}
	
	public static void SetBow14Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow14Number",bow);
	}
	
	public static int GetBow14Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow14Number");
	}
	
	public static void SetBow15Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow15Number",bow);
	}
	
	public static int GetBow15Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow15Number");
	}
	
	public static void SetBow16Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow16Number",bow);
	}
	
	public static int GetBow16Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow16Number");
	}
	
	public static void SetBow17Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow17Number",bow);
	}
	
	public static int GetBow17Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow17Number");
	}
	
	public static void SetBow18Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow18Number",bow);
	}
	
	public static int GetBow18Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow18Number");
	}
	
	public static void SetBow19Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow19Number",bow);
	}
	
	public static int GetBow19Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow19Number");
	}
	
	public static void SetBow20Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow20Number",bow);
	}
	
	public static int GetBow20Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow20Number");
	}
	
	public static void SetBow21Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow21Number",bow);
	}
	
	public static int GetBow21Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow21Number");
	}
	
	public static void SetBow22Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow22Number",bow);
	}
	
	/// <summary>
	/// From bow 22 on, the getter lines carry a trailing tab, which does not affect the call or the
	/// key.
	/// </summary>
	public static int GetBow22Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow22Number");	
	}
	
	public static void SetBow23Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow23Number",bow);
	}
	
	public static int GetBow23Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow23Number");	
	}
	
	public static void SetBow24Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow24Number",bow);
	}
	
	public static int GetBow24Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow24Number");	
	}
	
	public static void SetBow25Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow25Number",bow);
	}
	
	public static int GetBow25Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow25Number");	
	}
	
	public static void SetBow26Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow26Number",bow);
	}
	
	public static int GetBow26Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow26Number");	
	}
	
	public static void SetBow27Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow27Number",bow);
	}
	
	public static int GetBow27Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow27Number");	
	}
	
	public static void SetBow28Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow28Number",bow);
	}
	
	public static int GetBow28Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow28Number");	
	}
	
	public static void SetBow29Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow29Number",bow);
	}
	
	public static int GetBow29Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow29Number");	
	}
	
	public static void SetBow30Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow30Number",bow);
	}
	
	public static int GetBow30Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow30Number");	
	}
	
	public static void SetBow31Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow31Number",bow);
	}
	
	public static int GetBow31Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow31Number");	
	}
	
	public static void SetBow32Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow32Number",bow);
	}
	
	public static int GetBow32Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow32Number");	
	}
	
	public static void SetBow33Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow33Number",bow);
	}
	
	public static int GetBow33Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow33Number");	
	}
	
	public static void SetBow34Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow34Number",bow);
	}
	
	public static int GetBow34Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow34Number");	
	}
	
	/// <summary>
	/// Bow counter 35, the last of the bow-count keys.
	/// </summary>
	public static void SetBow35Number(int bow){
		PlayerPrefs.SetInt("BowHunter_Bow35Number",bow);
	}
	
	public static int GetBow35Number(){
		return PlayerPrefs.GetInt("BowHunter_Bow35Number");	
	}
	
	/// <summary>
	/// Stores the player ID as an int under "BowHunter_playerID", with a lowercase "p" in the key.
	/// </summary>
	public static void SetPlayerID(int playerID){
		PlayerPrefs.SetInt("BowHunter_playerID",playerID);
	}
	
	/// <summary>
	/// Returns 0 when no ID has been saved. A caller cannot tell an unset ID from an ID of 0.
	/// </summary>
	public static int GetPlayerID(){
		return PlayerPrefs.GetInt("BowHunter_playerID");
	}
	
	/// <summary>
	/// Starts thirty-five bow decay values, numbered to match Bow1Number through Bow35Number. Each
	/// stores a whole int and is overwritten per call. To lower bow 1's decay value from 10 by 1, a
	/// caller writes SetBow1Decay(GetBow1Decay() - 1), which stores 9.
	/// </summary>
	public static void SetBow1Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow1Decay",decay);
	}
	
	/// <summary>
	/// Returns 0 for a bow whose decay value was never stored.
	/// </summary>
	public static int GetBow1Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow1Decay");
	}
	
	public static void SetBow2Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow2Decay",decay);
	}
	
	public static int GetBow2Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow2Decay");
	}
	
	public static void SetBow3Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow3Decay",decay);
	}
	
	public static int GetBow3Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow3Decay");
	}
	
	public static void SetBow4Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow4Decay",decay);
	}
	
	public static int GetBow4Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow4Decay");
	}
	
	public static void SetBow5Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow5Decay",decay);
	}
	
	public static int GetBow5Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow5Decay");
	}
	
	public static void SetBow6Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow6Decay",decay);
	}
	
	public static int GetBow6Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow6Decay");
	}
	
	public static void SetBow7Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow7Decay",decay);
	}
	
	public static int GetBow7Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow7Decay");
	}
	
	public static void SetBow8Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow8Decay",decay);
	}
	
	public static int GetBow8Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow8Decay");
	}
	
	public static void SetBow9Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow9Decay",decay);
	}
	
	public static int GetBow9Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow9Decay");
	}
	
	/// <summary>
	/// Bow 10 decay, stored under "BowHunter_Bow10Decay".
	/// </summary>
	public static void SetBow10Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow10Decay",decay);
	}
	
	public static int GetBow10Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow10Decay");
	}
	
	public static void SetBow11Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow11Decay",decay);
	}
	
	public static int GetBow11Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow11Decay");
	}
	
	public static void SetBow12Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow12Decay",decay);
	}
	
	public static int GetBow12Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow12Decay");
	}
	
	public static void SetBow13Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow13Decay",decay);
	}
	
	public static int GetBow13Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow13Decay");
	}
	
	public static void SetBow14Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow14Decay",decay);
	}
	
	public static int GetBow14Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow14Decay");
	}
	
	public static void SetBow15Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow15Decay",decay);
	}
	
	public static int GetBow15Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow15Decay");
	}
	
	public static void SetBow16Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow16Decay",decay);
	}
	
	public static int GetBow16Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow16Decay");
	}
	
	public static void SetBow17Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow17Decay",decay);
	}
	
	public static int GetBow17Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow17Decay");
	}
	/// <summary>
	/// Bow 18 decay. It behaves like all the other decay pairs.
	/// </summary>
	public static void SetBow18Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow18Decay",decay);
	}
	
	public static int GetBow18Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow18Decay");
	}
	
	public static void SetBow19Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow19Decay",decay);
	}
	
	public static int GetBow19Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow19Decay");
	}
	public static void SetBow20Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow20Decay",decay);
	}
	
	public static int GetBow20Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow20Decay");
	}
	
	public static void SetBow21Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow21Decay",decay);
	}
	
	public static int GetBow21Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow21Decay");
	}
	
	public static void SetBow22Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow22Decay",decay);
	}
	
	public static int GetBow22Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow22Decay");
	}
	
	public static void SetBow23Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow23Decay",decay);
	}
	
	public static int GetBow23Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow23Decay");
	}
	
	public static void SetBow24Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow24Decay",decay);
	}
	
	public static int GetBow24Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow24Decay");
	}
	
	public static void SetBow25Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow25Decay",decay);
	}
	
	public static int GetBow25Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow25Decay");
	}
	/// <summary>
	/// Bow 26 decay, one of the thirty-five independent decay entries.
	/// </summary>
	public static void SetBow26Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow26Decay",decay);
	}
	
	public static int GetBow26Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow26Decay");
	}
	public static void SetBow27Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow27Decay",decay);
	}
	
	public static int GetBow27Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow27Decay");
	}
	public static void SetBow28Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow28Decay",decay);
	}
	
	public static int GetBow28Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow28Decay");
	}
	public static void SetBow29Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow29Decay",decay);
	}
	
	public static int GetBow29Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow29Decay");
	}
	
	public static void SetBow30Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow30Decay",decay);
	}
	
	public static int GetBow30Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow30Decay");
	}
	
	public static void SetBow31Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow31Decay",decay);
	}
	
	public static int GetBow31Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow31Decay");
	}
	
	public static void SetBow32Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow32Decay",decay);
	}
	
	public static int GetBow32Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow32Decay");
	}
	
	public static void SetBow33Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow33Decay",decay);
	}
	
	public static int GetBow33Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow33Decay");
	}
	
	public static void SetBow34Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow34Decay",decay);
	}
	
	public static int GetBow34Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow34Decay");
	}
	
	/// <summary>
	/// Bow 35 decay, the last decay key.
	/// </summary>
	public static void SetBow35Decay(int decay){
		PlayerPrefs.SetInt("BowHunter_Bow35Decay",decay);
	}
	
	public static int GetBow35Decay(){
		return PlayerPrefs.GetInt("BowHunter_Bow35Decay");
	}

	/// <summary>
	/// Starts thirty-five decay-hunt-number entries, again numbered to match the bows. They are
	/// stored apart from the decay values themselves, so a caller that changes one should write the
	/// other if the two must stay in step.
	/// </summary>
	public static void SetBow1DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow1DecayHuntNumber",decayHuntNumber);
	}
	
	/// <summary>
	/// Returns 0 for a bow whose decay hunt number was never saved.
	/// </summary>
	public static int GetBow1DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow1DecayHuntNumber");
	}
	
	public static void SetBow2DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow2DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow2DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow2DecayHuntNumber");
	}
	
	public static void SetBow3DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow3DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow3DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow3DecayHuntNumber");
	}
	
	public static void SetBow4DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow4DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow4DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow4DecayHuntNumber");
	}
	
	public static void SetBow5DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow5DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow5DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow5DecayHuntNumber");
	}
	
	public static void SetBow6DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow6DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow6DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow6DecayHuntNumber");
	}	
	
	public static void SetBow7DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow7DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow7DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow7DecayHuntNumber");
	}	
	
	public static void SetBow8DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow8DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow8DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow8DecayHuntNumber");
	}	
	
	public static void SetBow9DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow9DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow9DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow9DecayHuntNumber");
	}
		
	/// <summary>
	/// Bow 10 decay hunt number.
	/// </summary>
	public static void SetBow10DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow10DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow10DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow10DecayHuntNumber");
	}	
	
	public static void SetBow11DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow11DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow11DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow11DecayHuntNumber");
	}
	
	public static void SetBow12DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow12DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow12DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow12DecayHuntNumber");
	}
	
	public static void SetBow13DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow13DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow13DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow13DecayHuntNumber");
	}
	
	public static void SetBow14DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow14DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow14DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow14DecayHuntNumber");
	}
	
	public static void SetBow15DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow15DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow15DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow15DecayHuntNumber");
	}

	public static void SetBow16DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow16DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow16DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow16DecayHuntNumber");
	}
	
	public static void SetBow17DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow17DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow17DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow17DecayHuntNumber");
	}

	/// <summary>
	/// Bow 18 decay hunt number, keyed "BowHunter_Bow18DecayHuntNumber".
	/// </summary>
	public static void SetBow18DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow18DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow18DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow18DecayHuntNumber");
	}
	
	public static void SetBow19DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow19DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow19DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow19DecayHuntNumber");
	}
	
	public static void SetBow20DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow20DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow20DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow20DecayHuntNumber");
	}
	
	public static void SetBow21DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow21DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow21DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow21DecayHuntNumber");
	}
	
	public static void SetBow22DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow22DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow22DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow22DecayHuntNumber");
	}
	
	public static void SetBow23DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow23DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow23DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow23DecayHuntNumber");
	}

	public static void SetBow24DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow24DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow24DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow24DecayHuntNumber");
	}
	
	public static void SetBow25DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow25DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow25DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow25DecayHuntNumber");
	}
	
	public static void SetBow26DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow26DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow26DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow26DecayHuntNumber");
	}
	
	public static void SetBow27DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow27DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow27DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow27DecayHuntNumber");
	}
	
	public static void SetBow28DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow28DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow28DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow28DecayHuntNumber");
	}
	
	public static void SetBow29DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow29DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow29DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow29DecayHuntNumber");
	}
	public static void SetBow30DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow30DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow30DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow30DecayHuntNumber");
	}
	
	public static void SetBow31DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow31DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow31DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow31DecayHuntNumber");
	}
	
	public static void SetBow32DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow32DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow32DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow32DecayHuntNumber");
	}
	
	public static void SetBow33DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow33DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow33DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow33DecayHuntNumber");
	}
	
	public static void SetBow34DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow34DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow34DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow34DecayHuntNumber");
	}
	
	/// <summary>
	/// Bow 35 decay hunt number, the last of the per-bow keys.
	/// </summary>
	public static void SetBow35DecayHuntNumber(int decayHuntNumber){
		PlayerPrefs.SetInt("BowHunter_Bow35DecayHuntNumber",decayHuntNumber);
	}
	
	public static int GetBow35DecayHuntNumber(){
		return PlayerPrefs.GetInt("BowHunter_Bow35DecayHuntNumber");
	}
	
	/// <summary>
	/// Starts six trophy-room positions, each holding an int position number under its own key.
	/// </summary>
	public static void SetTrophyRoomPosition1(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition1",positionNumber);
	}
	
	/// <summary>
	/// Returns 0 for a position that was never assigned. A caller that uses 0 as a real value
	/// cannot distinguish it from an empty slot.
	/// </summary>
	public static int GetTrophyRoomPosition1(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition1");
	}
	
	public static void SetTrophyRoomPosition2(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition2",positionNumber);
	}
	
	public static int GetTrophyRoomPosition2(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition2");
	}
	
	public static void SetTrophyRoomPosition3(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition3",positionNumber);
	}
	
	public static int GetTrophyRoomPosition3(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition3");
	}
	
	public static void SetTrophyRoomPosition4(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition4",positionNumber);
	}
	
	public static int GetTrophyRoomPosition4(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition4");
	}
	
	public static void SetTrophyRoomPosition5(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition5",positionNumber);
	}
	
	public static int GetTrophyRoomPosition5(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition5");	
	}
	
	/// <summary>
	/// Trophy-room position 6, the last position key.
	/// </summary>
	public static void SetTrophyRoomPosition6(int positionNumber){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomPosition6",positionNumber);
	}
	
	public static int GetTrophyRoomPosition6(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomPosition6");	
	}
	
	
	
	/// <summary>
	/// Stores the trophy-room started marker as an int, separate from the six position keys.
	/// </summary>
	public static void SetTrophyRoomStarted(int started){
		PlayerPrefs.SetInt("BowHunter_TrophyRoomStarted",started);
	}
	
	/// <summary>
	/// Returns 0 until SetTrophyRoomStarted writes a value.
	/// </summary>
	public static int GetTrophyRoomStarted(){
		return PlayerPrefs.GetInt("BowHunter_TrophyRoomStarted");
	}

	/// <summary>
	/// Stores the app-rating "don't show" flag as an int.
	/// </summary>
	public static void SetAppRateDontShow(int appRateDontShow){
		PlayerPrefs.SetInt("BowHunter_AppRateDontShow",appRateDontShow);

	}

	/// <summary>
	/// Returns 0 for a fresh install, so a prompt gated on a nonzero value is shown until a caller
	/// stores something else.
	/// </summary>
	public static int GetAppRateDontShow(){
		return PlayerPrefs.GetInt("BowHunter_AppRateDontShow");
	}
	/// <summary>
	/// Overwrites the launch count with the given value. Counting launches takes
	/// SetAppLaunchCount(GetAppLaunchCount() + 1), so the third launch stores 3.
	/// </summary>
	public static void SetAppLaunchCount(int appLaunchCount){
		PlayerPrefs.SetInt ("BowHunter_AppLaunchCount", appLaunchCount);
	}

	/// <summary>
	/// Returns 0 before the first write.
	/// </summary>
	public static int GetAppLaunchCount(){
		return PlayerPrefs.GetInt ("BowHunter_AppLaunchCount");
	}

	/// <summary>
	/// Stored as a single-precision float, which holds every integer exactly only up to 16,777,216.
	/// Beyond that, values round to nearby representable ones; for example, 16,777,217 reads back
	/// as 16,777,216. Whatever date encoding callers use must fit that range to round-trip exactly.
	/// </summary>
	public static void SetAppFirstLaunchedDate(float appFirstLaunchedDate){
		PlayerPrefs.SetFloat ("BowHunter_AppFirstLaunchedDate", appFirstLaunchedDate);
	}

	/// <summary>
	/// Returns 0.0f when no date was ever stored.
	/// </summary>
	public static float GetAppFirstLaunchedDate(){
		return PlayerPrefs.GetFloat ("BowHunter_AppFirstLaunchedDate");
	}
	//arrow award
	public static void SetArrowAwardNow(string arrowAward){
		// Saves the arrow-award value as a string under "BowHunter_StartArrowAwardCount", a key
		// whose name differs from the method's. Any format inside the string is decided by the
		// callers, not here.
		PlayerPrefs.SetString("BowHunter_StartArrowAwardCount",arrowAward);
	}
	
	/// <summary>
	/// Returns the stored string, or an empty string if never set, so callers parsing it must
	/// handle that case.
	/// </summary>
	public static string GetArrowAwardNow(){
		return PlayerPrefs.GetString("BowHunter_StartArrowAwardCount");
	}

	/// <summary>
	/// Stores the last-arrow-award string under its own key, separate from the value saved by
	/// SetArrowAwardNow.
	/// </summary>
	public static void SetLastArrowAward(string lastArrowAward){
		PlayerPrefs.SetString("BowHunter_LastArrowAward",lastArrowAward);
	}
	
	/// <summary>
	/// Returns an empty string when no last-award value exists.
	/// </summary>
	public static string GetLastArrowAward(){
		return PlayerPrefs.GetString("BowHunter_LastArrowAward");
	}
	

	/// <summary>
	/// Overwrites the ad counter. Incrementing it is the caller's read-add-write, for example 4
	/// becomes 5.
	/// </summary>
	public static void SetAdCounter(int adCounter){
		PlayerPrefs.SetInt ("BowHunter_AdCounter",adCounter);
	}
	/// <summary>
	/// Returns 0 when the counter was never stored.
	/// </summary>
	public static int GetAdCounter(){
		return PlayerPrefs.GetInt ("BowHunter_AdCounter");
	}
	
	//THIS POINT ONWARDS IS TOURNAMENT MODE SETTINGS STORE
	
	public static void SetTournamentHuntNum(int huntNum){
		// The key is spelled "BowHunter_TTournamentHuntNum", with two T's. Existing saves hold the
		// value only under that exact spelling, so changing the string would make
		// GetTournamentHuntNum return 0 for them.
		PlayerPrefs.SetInt("BowHunter_TTournamentHuntNum",huntNum);
	}
	
	public static int GetTournamentHuntNum(){
		// Reads through the same two-T key as the setter.
		return PlayerPrefs.GetInt("BowHunter_TTournamentHuntNum");
	}
	
	/// <summary>
	/// Starts the tournament day/hunt grid: three days with five hunts each, giving fifteen keys
	/// named TournamentDay{d}Hunt{h}. Each stores one int, and no method here relates them to
	/// TournamentHuntNum.
	/// </summary>
	public static void SetTournamentDay1Hunt1(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hunt1",huntNum);
	}
	
	/// <summary>
	/// Returns 0 for an unset day/hunt entry.
	/// </summary>
	public static int GetTournamentDay1Hunt1(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hunt1");
	}
	
	public static void SetTournamentDay1Hunt2(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hunt2",huntNum);
	}
	
	public static int GetTournamentDay1Hunt2(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hunt2");
	}
	
	public static void SetTournamentDay1Hunt3(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hunt3",huntNum);
	}
	
	public static int GetTournamentDay1Hunt3(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hunt3");
	}
	
	public static void SetTournamentDay1Hunt4(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hunt4",huntNum);
	}
	
	public static int GetTournamentDay1Hunt4(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hunt4");
	}
	
	public static void SetTournamentDay1Hunt5(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hunt5",huntNum);
	}
	
	public static int GetTournamentDay1Hunt5(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hunt5");
	}
	
	
	/// <summary>
	/// Day 2's five hunt entries follow the same layout as day 1, under keys with "Day2".
	/// </summary>
	public static void SetTournamentDay2Hunt1(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hunt1",huntNum);
	}
	
	public static int GetTournamentDay2Hunt1(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hunt1");
	}
	
	public static void SetTournamentDay2Hunt2(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hunt2",huntNum);
	}
	
	public static int GetTournamentDay2Hunt2(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hunt2");
	}
	
	public static void SetTournamentDay2Hunt3(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hunt3",huntNum);
	}
	
	public static int GetTournamentDay2Hunt3(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hunt3");
	}
	
	public static void SetTournamentDay2Hunt4(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hunt4",huntNum);
	}
	
	public static int GetTournamentDay2Hunt4(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hunt4");
	}
	
	public static void SetTournamentDay2Hunt5(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hunt5",huntNum);
	}
	
	public static int GetTournamentDay2Hunt5(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hunt5");
	}
	
	
	
	/// <summary>
	/// Day 3's five hunt entries complete the fifteen-key grid.
	/// </summary>
	public static void SetTournamentDay3Hunt1(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hunt1",huntNum);
	}
	
	public static int GetTournamentDay3Hunt1(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hunt1");
	}
	
	public static void SetTournamentDay3Hunt2(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hunt2",huntNum);
	}
	
	public static int GetTournamentDay3Hunt2(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hunt2");
	}
	
	public static void SetTournamentDay3Hunt3(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hunt3",huntNum);
	}
	
	public static int GetTournamentDay3Hunt3(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hunt3");
	}
	
	public static void SetTournamentDay3Hunt4(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hunt4",huntNum);
	}
	
	public static int GetTournamentDay3Hunt4(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hunt4");
	}
	
	/// <summary>
	/// Day 3 hunt 5, the last entry of the grid.
	/// </summary>
	public static void SetTournamentDay3Hunt5(int huntNum){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hunt5",huntNum);
	}
	
	public static int GetTournamentDay3Hunt5(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hunt5");
	}
	
	
	/// <summary>
	/// Day setup markers are strings, not ints, so they default to an empty string rather than 0.
	/// Callers compare them as text.
	/// </summary>
	public static void SetTournamentDay1Setup(string setupDone){
		PlayerPrefs.SetString("BowHunter_TournamentDay1Setup",setupDone);	
	}
	
	/// <summary>
	/// Returns an empty string until SetTournamentDay1Setup stores something.
	/// </summary>
	public static string GetTournamentDay1Setup(){
		return PlayerPrefs.GetString("BowHunter_TournamentDay1Setup");	
	}
	
	/// <summary>
	/// Day 2 setup marker, stored as a string under its own key.
	/// </summary>
	public static void SetTournamentDay2Setup(string setupDone){
		PlayerPrefs.SetString("BowHunter_TournamentDay2Setup",setupDone);	
	}
	
	public static string GetTournamentDay2Setup(){
		return PlayerPrefs.GetString("BowHunter_TournamentDay2Setup");	
	}
	
	/// <summary>
	/// Day 3 setup marker, the last of the three setup keys.
	/// </summary>
	public static void SetTournamentDay3Setup(string setupDone){
		PlayerPrefs.SetString("BowHunter_TournamentDay3Setup",setupDone);	
	}
	
	public static string GetTournamentDay3Setup(){
		return PlayerPrefs.GetString("BowHunter_TournamentDay3Setup");	
	}
	
	/// <summary>
	/// The five hunt-cleared keys carry no day number, so unlike the TournamentDay{d}Hunt{h} grid
	/// there is only one set of five. The same keys are read and written whichever day is in
	/// progress.
	/// </summary>
	public static void SetTournamentHunt1Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentHunt1Cleared",cleared);
	}
	
	/// <summary>
	/// Returns 0 until hunt 1 is marked.
	/// </summary>
	public static int GetTournamentHunt1Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentHunt1Cleared");
	}
	
	public static void SetTournamentHunt2Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentHunt2Cleared",cleared);
	}
	
	public static int GetTournamentHunt2Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentHunt2Cleared");
	}
	
	public static void SetTournamentHunt3Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentHunt3Cleared",cleared);
	}
	
	public static int GetTournamentHunt3Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentHunt3Cleared");
	}
	
	public static void SetTournamentHunt4Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentHunt4Cleared",cleared);
	}
	
	public static int GetTournamentHunt4Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentHunt4Cleared");
	}
	
	/// <summary>
	/// Hunt 5 cleared, the last of the five shared flags.
	/// </summary>
	public static void SetTournamentHunt5Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentHunt5Cleared",cleared);
	}
	
	public static int GetTournamentHunt5Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentHunt5Cleared");
	}
	

	/// <summary>
	/// Day-cleared flags, one int per day, stored apart from the per-hunt cleared flags.
	/// </summary>
	public static void SetTournamentDay1Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Cleared",cleared);
	}
	
	/// <summary>
	/// Returns 0 for a day that was never marked.
	/// </summary>
	public static int GetTournamentDay1Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Cleared");
	}
	
	public static void SetTournamentDay2Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Cleared",cleared);
	}
	
	public static int GetTournamentDay2Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Cleared");
	}
	
	public static void SetTournamentDay3Cleared(int cleared){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Cleared",cleared);
	}
	
	public static int GetTournamentDay3Cleared(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Cleared");
	}
	
	/// <summary>
	/// Tournament scores 1 to 3 are stored as whole ints. Each call replaces the previous score.
	/// </summary>
	public static void SetTournament1Score(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament1Score",score);
	}
	
	/// <summary>
	/// Returns 0 when no score was saved.
	/// </summary>
	public static int GetTournament1Score(){
		return PlayerPrefs.GetInt("BowHunter_Tournament1Score");
	}
	
	public static void SetTournament2Score(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament2Score",score);
	}
	
	public static int GetTournament2Score(){
		return PlayerPrefs.GetInt("BowHunter_Tournament2Score");
	}
	
	public static void SetTournament3Score(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament3Score",score);
	}
	
	public static int GetTournament3Score(){
		return PlayerPrefs.GetInt("BowHunter_Tournament3Score");
	}
	
	/// <summary>
	/// The Temp scores are separate keys from Tournament1Score to Tournament3Score. Writing one
	/// never changes the other, so any copying between them is up to the callers.
	/// </summary>
	public static void SetTournament1ScoreTemp(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament1ScoreTemp",score);
	}
	
	/// <summary>
	/// Returns 0 when no temporary score exists.
	/// </summary>
	public static int GetTournament1ScoreTemp(){
		return PlayerPrefs.GetInt("BowHunter_Tournament1ScoreTemp");
	}
	
	public static void SetTournament2ScoreTemp(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament2ScoreTemp",score);
	}
	
	public static int GetTournament2ScoreTemp(){
		return PlayerPrefs.GetInt("BowHunter_Tournament2ScoreTemp");
	}
	
	public static void SetTournament3ScoreTemp(int score){
		PlayerPrefs.SetInt("BowHunter_Tournament3ScoreTemp",score);
	}
	
	public static int GetTournament3ScoreTemp(){
		return PlayerPrefs.GetInt("BowHunter_Tournament3ScoreTemp");
	}
	
	/// <summary>
	/// Per-day "Now" ints, one key per day.
	/// </summary>
	public static void SetTournamentDay1Now(int intialized){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Now",intialized);
	}
	
	/// <summary>
	/// Returns 0 until the day 1 value is stored.
	/// </summary>
	public static int GetTournamentDay1Now(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Now");
	}
	
	public static void SetTournamentDay2Now(int intialized){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Now",intialized);
	}
	
	public static int GetTournamentDay2Now(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Now");
	}
	
	public static void SetTournamentDay3Now(int intialized){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Now",intialized);
	}
	
	public static int GetTournamentDay3Now(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Now");
	}
	
	/// <summary>
	/// The agreement flag is a string, so an unset value reads as an empty string rather than 0.
	/// </summary>
	public static void SetTournamentIsAgreed(string agreed){
		PlayerPrefs.SetString("BowHunter_TournamentIsAgreed",agreed);
	}
	
	/// <summary>
	/// Returns the stored agreement text exactly as written, or an empty string if none.
	/// </summary>
	public static string GetTournamentIsAgreed(){
		return PlayerPrefs.GetString("BowHunter_TournamentIsAgreed");
	}
	
	/// <summary>
	/// Per-day scores stored as ints. These keys are distinct from the PresentTournamentScoreDay
	/// keys further down.
	/// </summary>
	public static void SetTournamentDay1Score(int dayScore){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Score",dayScore);
	}
	
	/// <summary>
	/// Returns 0 for a day with no stored score.
	/// </summary>
	public static int GetTournamentDay1Score(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Score");
	}
	
	public static void SetTournamentDay2Score(int dayScore){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Score",dayScore);
	}
	
	public static int GetTournamentDay2Score(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Score");
	}
	
	public static void SetTournamentDay3Score(int dayScore){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Score",dayScore);
	}
	
	public static int GetTournamentDay3Score(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Score");
	}
	
	/// <summary>
	/// Stores a per-day int under a "Hour" key. The parameter is named day, but the value is
	/// written unchanged whatever it represents.
	/// </summary>
	public static void SetTournamentDay1Hour(int day){
		PlayerPrefs.SetInt("BowHunter_TournamentDay1Hour",day);
	}
	
	/// <summary>
	/// Returns 0 when day 1's hour value was never saved.
	/// </summary>
	public static int GetTournamentDay1Hour(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay1Hour");
	}
	
	public static void SetTournamentDay2Hour(int day){
		PlayerPrefs.SetInt("BowHunter_TournamentDay2Hour",day);
	}
	
	public static int GetTournamentDay2Hour(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay2Hour");
	}
	
	public static void SetTournamentDay3Hour(int day){
		PlayerPrefs.SetInt("BowHunter_TournamentDay3Hour",day);
	}
	
	public static int GetTournamentDay3Hour(){
		return PlayerPrefs.GetInt("BowHunter_TournamentDay3Hour");
	}
	
	/// <summary>
	/// Stores the current tournament ID. LastTournamentID is a separate key, so keeping the two in
	/// step is done by callers.
	/// </summary>
	public static void SetTournamentID(int tournamentID){
		PlayerPrefs.SetInt("BowHunter_TournamentID",tournamentID);
	}
	
	/// <summary>
	/// Returns 0 when no tournament ID was stored.
	/// </summary>
	public static int GetTournamentID(){
		return PlayerPrefs.GetInt("BowHunter_TournamentID");
	}
	
	/// <summary>
	/// A second set of per-day scores, under "PresentTournamentScoreDay". It is independent of
	/// TournamentDay1Score to TournamentDay3Score.
	/// </summary>
	public static void SetPresentTournamentScoreDay1(int presentTournamentScoreDay1){
		PlayerPrefs.SetInt("BowHunter_PresentTournamentScoreDay1",presentTournamentScoreDay1);
	}
	
	/// <summary>
	/// Returns 0 until a present score for day 1 is written.
	/// </summary>
	public static int GetPresentTournamentScoreDay1(){
		return PlayerPrefs.GetInt("BowHunter_PresentTournamentScoreDay1");		
	}
	
	public static void SetPresentTournamentScoreDay2(int presentTournamentScoreDay2){
		PlayerPrefs.SetInt("BowHunter_PresentTournamentScoreDay2",presentTournamentScoreDay2);
	}
	
	public static int GetPresentTournamentScoreDay2(){
		return PlayerPrefs.GetInt("BowHunter_PresentTournamentScoreDay2");		
	}
	
	public static void SetPresentTournamentScoreDay3(int presentTournamentScoreDay3){
		PlayerPrefs.SetInt("BowHunter_PresentTournamentScoreDay3",presentTournamentScoreDay3);
	}
	
	public static int GetPresentTournamentScoreDay3(){
		return PlayerPrefs.GetInt("BowHunter_PresentTournamentScoreDay3");		
	}
	
	/// <summary>
	/// Stores the rewarded marker as a string. An unset value reads as an empty string.
	/// </summary>
	public static void SetTournamentRewarded(string tournamentRewarded){
		PlayerPrefs.SetString("BowHunter_TournamentRewarded",tournamentRewarded);	
	}
	
	/// <summary>
	/// Returns the stored rewarded string, or an empty string.
	/// </summary>
	public static string GetTournamentRewarded(){
		return PlayerPrefs.GetString("BowHunter_TournamentRewarded");	
	}
	
	/// <summary>
	/// Stores the last tournament ID under its own key, apart from TournamentID.
	/// </summary>
	public static void SetLastTournamentID(int lastTournamentID){
		PlayerPrefs.SetInt("BowHunter_LastTournamentID",lastTournamentID);
	}
	
	/// <summary>
	/// Returns 0 when no last ID was saved.
	/// </summary>
	public static int GetLastTournamentID(){
		return PlayerPrefs.GetInt("BowHunter_LastTournamentID");
	}

	//SET CAMOUFLAGE PACK FOR EACH PLAYER

	public static void SetCamoPack1(int pack){
		// The camo-pack keys are named after the packs ("BowHunter_Woodland") rather than
		// numbered. The setter names use a capital "S" while the getters use a lowercase "g".
		PlayerPrefs.SetInt ("BowHunter_Woodland",pack);
	}
	public static int getCamoPack1(){
		// Passes 0 as the explicit default, which gives the same result as the single-argument
		// GetInt used elsewhere.
		return PlayerPrefs.GetInt("BowHunter_Woodland",0);
	}

	public static void SetCamoPack2(int pack){
		// Camo pack 2 is stored under "BowHunter_DarkBrush".
		PlayerPrefs.SetInt ("BowHunter_DarkBrush",pack);
	}
	public static int getCamoPack2(){
		// Reads pack 2 with an explicit default of 0.
		return PlayerPrefs.GetInt ("BowHunter_DarkBrush",0);
	}

	public static void SetCamoPack3(int pack){
		// Camo pack 3 is stored under "BowHunter_DarkWoodland".
		PlayerPrefs.SetInt("BowHunter_DarkWoodland",pack);
	}
	public static int getCamoPack3(){
		return PlayerPrefs.GetInt ("BowHunter_DarkWoodland",0);
	}

	public static void SetCamoPack4(int pack){
		// Camo pack 4 is stored under "BowHunter_NorthWestern".
		PlayerPrefs.SetInt("BowHunter_NorthWestern",pack);
	}
	public static int getCamoPack4(){
		// Reads pack 4, returning 0 when it was never set.
		return PlayerPrefs.GetInt("BowHunter_NorthWestern",0);
	}

	//set player playing region

	public static void SetPlayerPlayingRegion(int region){
		// Stores the region currently being played as an int. No region codes are defined here, so
		// their meaning comes from the callers that write them.
		PlayerPrefs.SetInt ("BowHunter_RegionPlaying",region);
	}
	public static int GetPlayerPlayingRegion(){
		// Returns 0 for a fresh install because of the explicit 0 default. A caller that maps 0 to
		// a region will therefore start in that region.
		return PlayerPrefs.GetInt ("BowHunter_RegionPlaying", 0);

	}
	
}
