/*
 * Polls a tournament endpoint once per scene load and publishes the result through static fields
 * that other scripts read. Start sends the request, and Update checks it each frame. When the
 * reply has arrived, Update parses it once, either clearing saved tournament progress or storing
 * the live tournament's id, name, dates and run day. Three seconds after a successful parse, a
 * notifier panel may name the region to hunt in, and a static flag lets other code close that
 * panel.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;

//This used to check tournament is available or not
//Using JSON

public class TournamentChecker : MonoBehaviour {

	private string JSON;
	public GameObject TournamentNotifierPanel;
	private string tournamentCheck_url;
	private WWW www;
	private JSONObject j;
	private IDictionary dict;
	/// <summary>
	/// Latch that keeps the reply from being parsed more than once; Start clears it and Update sets
	/// it when the request finishes.
	/// </summary>
	private bool parseNow;

	public  static int tournamentID;
	public  static String tournamentName;
	public  static String startDate;
	public  static String endDate;
	public static int runOnDay=0;

	/// <summary>
	/// Set by other scripts to close the panel; Update acts on it and clears it, even while the
	/// request is still running.
	/// </summary>
	public static bool closeTournamentNotifier;
	public static bool tournamentCheckParsingComplete;

	public static bool isTournamentAvailable;
	public static bool isOverAllTournamentRunning;

	public tk2dTextMesh TournamentTextMesh;

	// Use this for initialization
	void Start () {
		tournamentCheck_url =  "http://tournament-api.example/admin/api-tournament/currentTournament?tournament_year=2017";
		tournamentCheck_url =System.Uri.EscapeUriString(tournamentCheck_url);
		
		www = new WWW (tournamentCheck_url);
		
		parseNow = false;
		tournamentCheckParsingComplete=false;
		isTournamentAvailable=false;

		runOnDay = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (parseNow == false) {
			if (www.isDone) {
				parseNow = true;
				
				print ("the json content " + www.text.ToString());
			
				JSON = www.text.ToString();
				j = new JSONObject (JSON);
				dict = MiniJSON.Json.Deserialize (JSON) as IDictionary;
				
				// An "error" field means no tournament is running. All stored day setups, scores,
				// hunt number and open flags go back to their start values, so a later tournament
				// begins from day 1. An empty, failed or non-JSON reply says nothing either way: nothing
				// is reset and no tournament is marked live.
				if (dict == null) {
					Debug.Log("isError");
				} else if (j.GetField ("error") != null) {
					Debug.Log("isError");
					
					isTournamentAvailable=false;
					FullTournamentInitializer.tournament1IsLive=0;

					BowHunterMemory.SetTournamentDay1Setup("");
					BowHunterMemory.SetTournamentHuntNum(1);
					BowHunterMemory.SetTournament1ScoreTemp(0);
					
					BowHunterMemory.SetTournamentDay1Score(0);
					BowHunterMemory.SetTournamentDay2Score(0);
					BowHunterMemory.SetTournamentDay3Score(0);
					
					ProShopManager.TournamentHunt1Opened=false;
					BowHunterMemory.SetTournamentDay1Now(0);
					BowHunterMemory.SetTournamentDay2Now(0);
					BowHunterMemory.SetTournamentDay3Now(0);
					
					BowHunterMemory.SetPresentTournamentScoreDay1(0);
					BowHunterMemory.SetPresentTournamentScoreDay2(0);
					BowHunterMemory.SetPresentTournamentScoreDay3(0);

					tournamentID=0;
					runOnDay=0;
				} else {
					FullTournamentInitializer.tournament1IsLive=1;
					IList songsList = ((IList)(dict["data"]));
					// Each entry of the data list overwrites the same statics, so with several
					// entries the last one carrying a key wins; int.Parse throws if run_on_day or
					// id is not numeric text.
					foreach (IDictionary song in songsList) {
						foreach (var key in song.Keys) {
							if (key.ToString () == "run_on_day") {
								runOnDay = int.Parse(song [key].ToString());
							} else if (key.ToString () == "id") {
								tournamentID = int.Parse(song [key].ToString());
								// The saved last tournament id is written each time an id key is
								// read, not once per reply.
								BowHunterMemory.SetLastTournamentID(tournamentID);
							} else if (key.ToString () == "name") {
								tournamentName = song [key].ToString ();
							} else if (key.ToString () == "start_date") {
								startDate = song [key].ToString ();
							} else if (key.ToString () == "end_date") {
								endDate = song [key].ToString ();
							}
						}
					}

					tournamentCheckParsingComplete = true;

					isTournamentAvailable=true;
					isOverAllTournamentRunning=true;

					BowHunterMemory.SetTournamentRewarded("NO");

					// The check runs three seconds later, not now; it reads day flags and region
					// names held by FullTournamentInitializer and FullTournamentParser, not by
					// this class.
					Invoke ("checkTournamentAvailablity", 3f);
				}
			}
		}

		if (closeTournamentNotifier == true) {
			closeTournamentNotifierFunc ();
			closeTournamentNotifier = false;
		}
	}

	void checkTournamentAvailablity(){

		string runDay = string.Empty;

		// Days are tried in order 1, 2, 3 and the first flag equal to "YES" picks the region,
		// using that day's first region name; with no flag set, runDay stays empty and no panel is
		// shown.
		if (FullTournamentInitializer.isTournamentDay1 == "YES") {
			runDay = FullTournamentParser.day1RegionName[0].ToString();
		} else if (FullTournamentInitializer.isTournamentDay2 == "YES") {
			runDay = FullTournamentParser.day2RegionName[0].ToString();
		}else  if (FullTournamentInitializer.isTournamentDay3 == "YES") {
			runDay = FullTournamentParser.day3RegionName[0].ToString();
		}


		// The panel also needs ProgressionHuntNumberR3 above zero, and setting
		// LogoSponsorScript.isTournamentNotification keeps it from showing again until something
		// clears that flag.
		if (runDay != string.Empty && ProShopManager.ProgressionHuntNumberR3>0 && LogoSponsorScript.isTournamentNotification==false) {
			LogoSponsorScript.isTournamentNotification=true;
			TournamentNotifierPanel.SetActive (true);
			TournamentTextMesh.text = "Tournament Hunt open in " + runDay;
		}
	}

	public void closeTournamentNotifierFunc(){
		
		TournamentNotifierPanel.SetActive (false);
	}
}
