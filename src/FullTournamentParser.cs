/*
 * Downloads one tournament's hunt list once the tournament checker reports it available, turns
 * each hunt record into parallel per-hunt arrays, then splits those hunts into three day buckets
 * exposed as public static arrays. Update drives it as a small state machine: it starts the
 * request, waits for it to finish, parses the reply in one frame, then groups the hunts in that
 * same frame. parsingComplete and setHuntsNow are shared flags that other scripts can poll, and
 * the per-day counts are pushed into FullTournamentInitializer when grouping ends. Prize names and
 * prize gold are also stored as statics, taken from the records' prize lists.
 */
using UnityEngine;
using System;
using System.Collections;
using MiniJSON;
using System.Linq;
using System.Collections.Generic;


public class FullTournamentParser : MonoBehaviour
{
	string JSON;
	string fullTournament_url;

	WWW www;
	JSONObject j;
	IDictionary dict;
	IDictionary suggestionsDict;

	bool parseNow;
	/// <summary>
	/// Index of the record being filled; it starts at -1, so the first record's increment makes it
	/// 0.
	/// </summary>
	int dataCount;

	/// <summary>
	/// Set once the reply has been handled, even when the reply carried an error; the grouping step
	/// waits on it.
	/// </summary>
	public static bool parsingComplete;
	/// <summary>
	/// Keeps the request from being sent again on later frames once the tournament has become
	/// available.
	/// </summary>
	bool startFullTournamentParsing;

	// Hunts lists

	int[] ids;

	string[] tournamentNames;
	string[] durations;
	DateTime[] start_dates;
	DateTime[] end_dates;
	string[] tournament_types;
	DateTime[] created_ons;
	int[] entry_points;

	string[] mission_names;
	int[] mission_wise_points;
	/// <summary>
	/// Per-day copies of the per-hunt arrays, rebuilt by the grouping step; index k in every day1
	/// array refers to the same hunt.
	/// </summary>
	public static string[] day1Durations, day2Durations, day3Durations;
	public static string[] day1MissionNames, day2MissionNames, day3MissionNames;
	public static int[] day1DifficultyLevels, day2DifficultyLevels, day3DifficultyLevels;
	int[] difficulty_levels;
	public static string[] day1TargetNames, day2TargetNames, day3TargetNames;
	public static string[] day1HuntTypes, day2HuntTypes, day3HuntTypes;
	public static string[] day1Positions, day2Positions, day3Positions;
	public static string[] day1RegionName, day2RegionName, day3RegionName;
	public static string[] day1LightConditions, day2LightConditions, day3LightConditions;

	public static int[] day1KillQuantity, day2KillQuantity, day3KillQuantity;
	public static int[] day1BowSuggestions, day2BowSuggestions, day3BowSuggestions;
	public static int[] day1ArrowSuggestions, day2ArrowSuggestions, day3ArrowSuggestions;
	public static string[] day1ThermalSuggestions, day2ThermalSuggestions, day3ThermalSuggestions;
	public static int[] day1CamoSuggestions, day2CamoSuggestions, day3CamoSuggestions;
	public static int[] day1UtilitySuggestions, day2UtilitySuggestions, day3UtilitySuggestions;

	public static string[] day1ShortDescriptions, day2ShortDescriptions, day3ShortDescriptions;
	public static string[] day1FullDescriptions, day2FullDescriptions, day3FullDescriptions;

	string[] no_more_hunts;
	string[] kill_for_success;
	int[] premium_currency_rewarded;
	int[] normal_currency_rewarded;
	int[] xp_rewarded;
	DateTime[] run_on_day;
	string[] target_name;
	string[] hunt_type;
	string[] position;
	string[] regionName;
	string[] lightCondition;
	int[] bowSuggestion;
	int[] arrowSuggestion;
	string[] thermalSuggestion;
	string[] shortDescriptions;
	string[] fullDescriptions;
	string[] killTypes;

	/// <summary>
	/// Number of deer_info entries per hunt, indexed like the other per-hunt arrays.
	/// </summary>
	public static int[] killQuantity;

	public static string[] day1KillTypes, day2KillTypes, day3KillTypes;

	/// <summary>
	/// Filled from the records' player_has_prizes lists, in the order their realprize and gold
	/// entries appear; a later record with prizes overwrites an earlier one.
	/// </summary>
	public static string firstPrize, secondPrize, thirdPrize;
	public static string firstPrizeGold, secondPrizeGold, thirdPrizeGold;

	/// <summary>
	/// Becomes true after the day arrays are filled, which also stops the grouping from running
	/// twice.
	/// </summary>
	public static bool setHuntsNow;

	/// <summary>
	/// Number of hunt records in the reply; it stays 0 when the reply carried an error.
	/// </summary>
	public static int listCount = 0;

	/// <summary>
	/// Used twice: first to size the day arrays, then reset and reused as the write index while
	/// filling them.
	/// </summary>
	int day1HuntCount;
	int day2HuntCount;
	int day3HuntCount;

	void Awake ()
	{

	}
		// Use this for initialization
		void Start ()
	{
		// Statics are reset here because they outlive this component and would otherwise keep
		// values from an earlier run.
		dataCount = -1;
		parsingComplete = false;
		setHuntsNow = false;
		listCount = 0;
			day1HuntCount = 0;
			day2HuntCount = 0;
			day3HuntCount = 0;

	}

	// Update is called once per frame
	void Update ()
	{

			// Waits for TournamentChecker to report a tournament; the id it holds goes into the
			// request path.
			if (!startFullTournamentParsing && TournamentChecker.isTournamentAvailable) {
					fullTournament_url = "https://game-api.example/admin/api-tournament/TournamentList/"+TournamentChecker.tournamentID+"?tournament_year=2017"; 
					www = new WWW (fullTournament_url);
					startFullTournamentParsing = true;
		
			}
		
		// Runs once, on the first frame after the download finishes; parseNow blocks it
		// afterwards.
		if ((www != null) && (!parseNow) && www.isDone && startFullTournamentParsing) {
			
			// Set before parsing, so a reply that throws while being read is not tried again on
			// later frames.
			parseNow = true;
		
			JSON = www.text.ToString ();
			j = new JSONObject (JSON);
			// The reply is read twice: JSONObject only checks for an error field, and MiniJSON
			// supplies the dictionaries walked below.
			dict = (IDictionary)Json.Deserialize (JSON); 
			if (j.GetField ("error") != null || dict == null) {
					
			} else {

				// data is expected to be a list of hunt records; every per-hunt array gets its
				// length, so record n writes index n.
				IList l = (IList)dict ["data"];
				listCount = l.Count;
				ids = new int[l.Count];

			tournamentNames = new string[l.Count];
			durations = new string[l.Count];
			start_dates = new DateTime[l.Count];
			end_dates = new DateTime[l.Count];
			tournament_types = new string[l.Count];
			created_ons = new DateTime[l.Count];
			entry_points = new int[l.Count];

			mission_names= new string[l.Count];
			mission_wise_points= new int[l.Count];
			difficulty_levels= new int[l.Count];
			no_more_hunts= new string[l.Count];
			kill_for_success= new string[l.Count];
			premium_currency_rewarded= new int[l.Count];
			normal_currency_rewarded= new int[l.Count];
			xp_rewarded= new int[l.Count];
			run_on_day= new DateTime[l.Count];
			target_name= new string[l.Count];
			hunt_type= new string[l.Count];
			position= new string[l.Count];
			regionName= new string[l.Count];
			lightCondition= new string[l.Count];

			bowSuggestion= new int[l.Count];
			arrowSuggestion= new int[l.Count];
			thermalSuggestion= new string[l.Count];
			thermalSuggestion= new string[l.Count];
			thermalSuggestion= new string[l.Count];

			shortDescriptions= new string[l.Count];
			fullDescriptions= new string[l.Count];

			killTypes= new string[l.Count];
			killQuantity= new int[l.Count];

			// dataCount advances once per record, so all fields of one record land at the same
			// index.
			foreach (IDictionary ll in l) {

	
					dataCount++;

					foreach (var key in ll.Keys) {

						if (ll [key] != null) {

							// Keys are tested with Contains and without else, so a key whose text
							// contains several of these names fills each matching array.
							if (key.ToString ().Contains ("id")) {
								ids [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("tournamentName")) {
								tournamentNames [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("duration")) {
								durations [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("start_date")) {
								// Timestamps are parsed as seconds and converted through
								// UnixTimeStampToDateTime into local time.
								start_dates [dataCount] = UnixTimeStampToDateTime (double.Parse (ll [key].ToString ()));
							}
							if (key.ToString ().Contains ("end_date")) {
								end_dates [dataCount] = UnixTimeStampToDateTime (double.Parse (ll [key].ToString ()));
							}
							if (key.ToString ().Contains ("tournament_type")) {
								tournament_types [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("created_on")) {
								created_ons [dataCount] = UnixTimeStampToDateTime (double.Parse (ll [key].ToString ()));
							}
							if (key.ToString ().Contains ("entry_points")) {
								entry_points [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("missionName")) {
								mission_names [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("mission_wise_point")) {
								mission_wise_points [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("difficulty_level")) {
								difficulty_levels [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("no_more_hunts")) {
								no_more_hunts [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("kill_for_success")) {
								kill_for_success [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("premium_currency_rewarded")) {
								premium_currency_rewarded [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("normal_currency_rewarded")) {
								normal_currency_rewarded [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("xp_rewarded")) {
								xp_rewarded [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("xp_rewarded")) {
								xp_rewarded [dataCount] = int.Parse (ll [key].ToString ());
							}
							if (key.ToString ().Contains ("run_on_day")) {
								run_on_day [dataCount] = UnixTimeStampToDateTime (double.Parse (ll [key].ToString ()));
							}
							if (key.ToString ().Contains ("targetName")) {
								target_name [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("huntType")) {
								hunt_type [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("position")) {
								position [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("regionName")) {
								regionName [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("lightCondition")) {
								lightCondition [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("objectives_short_desc")) {
								shortDescriptions [dataCount] = ll [key].ToString ();
							}
							if (key.ToString ().Contains ("objectives_long_desc")) {
								fullDescriptions [dataCount] = ll [key].ToString ();
							}
							//	End

							//	Prizes
							if (key.ToString ().Contains ("player_has_prizes")) {
								// Walks the prize entries in order: each realprize goes to the
								// next free slot of first, second, third, any after the third is
								// ignored, and every prizelevelgoldaward is collected.
								IList prizes = (IList)ll [key];
		
								int i = 0;
								List<int> golds = new List<int> ();
		
								foreach (IDictionary li in prizes) {
			
									foreach (var key1 in li.Keys) {
										string prizeLevelGroupName = string.Empty;
										if (key1.ToString ().Contains ("prize_level_group_name")) {
												prizeLevelGroupName = li [key1].ToString ();
										}
										if (key1.ToString ().Contains ("realprize")) {
						
											if (i == 0) {
							
												firstPrize = li [key1].ToString ();
												i++;

											} else if (i == 1) {
							
												secondPrize = li [key1].ToString ();
												i++;

											} else if (i == 2) {
							
												thirdPrize = li [key1].ToString ();
												i++;

											}


										}
										if (key1.ToString ().Contains ("prizelevelgoldaward")) {
						
											golds.Add (int.Parse (li [key1].ToString ()));

										}

								

									}

								}

		
			
							// Gold amounts are sorted highest first, so awards 50, 200 and 100
							// become 200, 100, 50 whatever the entries' order; a slot without an
							// award keeps its earlier value.
							golds = golds.OrderByDescending (x => x).ToList ();
		
							if (golds.Count > 0) firstPrizeGold = golds [0].ToString ();
							if (golds.Count > 1) secondPrizeGold = golds [1].ToString ();
							if (golds.Count > 2) thirdPrizeGold = golds [2].ToString ();

						}
						//	End

						
						//	Hunt Suggestions
						if (key.ToString () == "hunt_suggestions") {
							// Each suggestion entry writes to the current record's slot, so when
							// the list holds several entries the last value for each field
							// remains.
							IList huntSuggestions = (IList)ll [key];
		
							foreach (IDictionary li in huntSuggestions) {
			
								foreach (var key1 in li.Keys) {
			
									if (li [key1] != null) {
										
									if (key1.ToString ().Contains ("bow_suggestions")) {
											print ("BowGKEY " + int.Parse (li [key1].ToString ()));
											bowSuggestion [dataCount] = int.Parse (li [key1].ToString ());
									}
									if (key1.ToString ().Contains ("arrow_suggestions")) {
											arrowSuggestion [dataCount] = int.Parse (li [key1].ToString ());
									}
									if (key1.ToString ().Contains ("thermal_suggestions")) {
											thermalSuggestion [dataCount] = li [key1].ToString ();
									}
								}

							}

						}

					}
					//	End

					// Deer Info
					if (key.ToString () == "deer_info") {

						// killQuantity is the length of the deer_info list, not a value from it:
						// three entries give 3, while killTypes keeps the last kill_type seen.
						IList deerInfo = (IList)ll [key];
		
						foreach (IDictionary li in deerInfo) {
			
							foreach (var key1 in li.Keys) {
			
								if (li [key1] != null) {
				
									if (key1.ToString ().Contains ("kill_type")) {
				
										killTypes [dataCount] = li [key1].ToString ();
										killQuantity [dataCount] = deerInfo.Count;
				
									}

								}
			
							}

						}

			
					}
					// End
						

				}

	


			}



			}

			}

				// Set outside the error check, so an error reply also completes parsing with
				// listCount 0, which yields empty day arrays and zero day counts.
				parsingComplete = true;

			}

		// Grouping runs in the same frame as parsing and only once: a count pass sizes the day
		// arrays, then a fill pass copies values into them.
		if (parsingComplete && !setHuntsNow) {

				for (int i = 0; i < listCount; i++) {
					
					// Days are compared by day of month against the first record's start date: for
					// a start on the 30th, a hunt on the 30th is day 1, one on the 31st is day 2,
					// and any other day goes to day 3.
					if (start_dates [0].Day == run_on_day [i].Day) {
					
						day1HuntCount++;

					} else if (start_dates [0].AddDays (1).Day == run_on_day [i].Day) {
						
						day2HuntCount++;

					} else {
						
						day3HuntCount++;

					}

				}



			day1Durations = new string[day1HuntCount];
			day2Durations=new string[day2HuntCount];
			day3Durations=new string[day3HuntCount];
			day1MissionNames= new string[day1HuntCount];
			day2MissionNames= new string[day2HuntCount];
			day3MissionNames= new string[day3HuntCount];
			day1DifficultyLevels= new int[day1HuntCount];
			day2DifficultyLevels= new int[day2HuntCount];
			day3DifficultyLevels= new int[day3HuntCount];
			day1TargetNames= new string[day1HuntCount];
			day2TargetNames= new string[day2HuntCount];
			day3TargetNames = new string[day3HuntCount];
			day1HuntTypes= new string[day1HuntCount];
			day2HuntTypes= new string[day2HuntCount];
			day3HuntTypes= new string[day3HuntCount];
			day1Positions= new string[day1HuntCount];
			day2Positions= new string[day2HuntCount];
			day3Positions= new string[day3HuntCount];
			day1RegionName= new string[day1HuntCount];
			day2RegionName= new string[day2HuntCount];
			day3RegionName= new string[day3HuntCount];
			day1LightConditions= new string[day1HuntCount];
			day2LightConditions= new string[day2HuntCount];
			day3LightConditions= new string[day3HuntCount];

			day1BowSuggestions= new int[day1HuntCount];
			day2BowSuggestions= new int[day2HuntCount];
			day3BowSuggestions= new int[day3HuntCount];
			day1ArrowSuggestions= new int[day1HuntCount];
			day2ArrowSuggestions= new int[day2HuntCount];
			day3ArrowSuggestions= new int[day3HuntCount];
			day1ThermalSuggestions= new string[day1HuntCount];
			day2ThermalSuggestions= new string[day2HuntCount];
			day3ThermalSuggestions= new string[day3HuntCount];


			day1ShortDescriptions= new string[day1HuntCount];
			day2ShortDescriptions= new string[day2HuntCount];
			day3ShortDescriptions= new string[day3HuntCount];
			day1FullDescriptions= new string[day1HuntCount];
			day2FullDescriptions= new string[day2HuntCount];
			day3FullDescriptions= new string[day3HuntCount];

			day1KillTypes= new string[day1HuntCount];
			day2KillTypes= new string[day2HuntCount];
			day3KillTypes= new string[day3HuntCount];
			day1KillQuantity= new int[day1HuntCount];
			day2KillQuantity= new int[day2HuntCount];
			day3KillQuantity = new int[day3HuntCount];

			// Counters are reset so the fill pass can use them as write positions; it repeats the
			// count pass's conditions, so each day array ends exactly full.
			day1HuntCount = 0;
			day2HuntCount = 0;
			day3HuntCount = 0;

				for (int i = 0; i < listCount; i++) {

					if (start_dates [0].Day == run_on_day [i].Day) {

						day1Durations [day1HuntCount] = durations [i];
						day1MissionNames [day1HuntCount] = mission_names [i];
						day1DifficultyLevels [day1HuntCount] = difficulty_levels [i];
						day1TargetNames [day1HuntCount] = target_name [i];
						day1HuntTypes [day1HuntCount] = hunt_type [i];
						day1Positions [day1HuntCount] = position [i];
						day1RegionName [day1HuntCount] = regionName [i];
						day1LightConditions [day1HuntCount] = lightCondition [i];

						day1BowSuggestions [day1HuntCount] = bowSuggestion [i];
						day1ArrowSuggestions [day1HuntCount] = arrowSuggestion [i];
						day1ThermalSuggestions [day1HuntCount] = thermalSuggestion [i];

						day1ShortDescriptions [day1HuntCount] = shortDescriptions [i];
						day1FullDescriptions [day1HuntCount] = fullDescriptions [i];

						day1KillTypes [day1HuntCount] = killTypes [i];
						day1KillQuantity [day1HuntCount] = killQuantity [i];

						day1HuntCount++;

					} else if (start_dates [0].AddDays (1).Day == run_on_day [i].Day) {

						day2Durations [day2HuntCount] = durations [i];
						day2MissionNames [day2HuntCount] = mission_names [i];
						day2DifficultyLevels [day2HuntCount] = difficulty_levels [i];
						day2TargetNames [day2HuntCount] = target_name [i];
						day2HuntTypes [day2HuntCount] = hunt_type [i];
						day2Positions [day2HuntCount] = position [i];
						day2RegionName [day2HuntCount] = regionName [i];
						day2LightConditions [day2HuntCount] = lightCondition [i];

						day2BowSuggestions [day2HuntCount] = bowSuggestion [i];
						day2ArrowSuggestions [day2HuntCount] = arrowSuggestion [i];
						day2ThermalSuggestions [day2HuntCount] = thermalSuggestion [i];

						day2ShortDescriptions [day2HuntCount] = shortDescriptions [i];
						day2FullDescriptions [day2HuntCount] = fullDescriptions [i];

						day2KillTypes [day2HuntCount] = killTypes [i];
						day2KillQuantity [day2HuntCount] = killQuantity [i];

						day2HuntCount++;

					} else {

						day3Durations [day3HuntCount] = durations [i];
						day3MissionNames [day3HuntCount] = mission_names [i];
						day3DifficultyLevels [day3HuntCount] = difficulty_levels [i];
						day3TargetNames [day3HuntCount] = target_name [i];
						day3HuntTypes [day3HuntCount] = hunt_type [i];
						day3Positions [day3HuntCount] = position [i];
						day3RegionName [day3HuntCount] = regionName [i];
						day3LightConditions [day3HuntCount] = lightCondition [i];

						day3BowSuggestions [day3HuntCount] = bowSuggestion [i];
						day3ArrowSuggestions [day3HuntCount] = arrowSuggestion [i];
						day3ThermalSuggestions [day3HuntCount] = thermalSuggestion [i];

						day3ShortDescriptions [day3HuntCount] = shortDescriptions [i];
						day3FullDescriptions [day3HuntCount] = fullDescriptions [i];

						day3KillTypes [day3HuntCount] = killTypes [i];
						day3KillQuantity [day3HuntCount] = killQuantity [i];

						day3HuntCount++;
					}
				}

					// After the fill pass the counters hold each day's total again, and those
					// totals are handed to FullTournamentInitializer.
					FullTournamentInitializer.day1HuntNums = day1HuntCount;
					FullTournamentInitializer.day2HuntNums = day2HuntCount;
					FullTournamentInitializer.day3HuntNums = day3HuntCount;

				setHuntsNow = true;


			}

		}



		/// <summary>
		/// Turns seconds since the Unix epoch into a local DateTime: 3600 gives one hour past the
		/// epoch in UTC, which is then shifted to the device's time zone.
		/// </summary>
		public static DateTime UnixTimeStampToDateTime( double unixTimeStamp )
		{
					// Unix timestamp is seconds past epoch
					System.DateTime dtDateTime = new DateTime(1970,1,1,0,0,0,0,System.DateTimeKind.Utc);
					dtDateTime = dtDateTime.AddSeconds( unixTimeStamp ).ToLocalTime();
					return dtDateTime;
		}

	}
