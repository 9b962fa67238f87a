/*
 * Fetches one day's tournament leaderboard and exposes it as static parallel arrays of scores,
 * names and positions for other scripts to display. Start picks the day from
 * FullTournamentInitializer's flags and builds the URL from TournamentChecker.tournamentID, but
 * the request is sent only once another script sets startLeaderboardParsing. When the reply
 * arrives, Update parses it a single time. An empty or failed reply gives five placeholder rows
 * from TournamentFakeScoreList, and a reply with fewer than five rows is topped up from the same
 * table and sorted by score. parsingComplete marks the arrays as ready.
 */
using UnityEngine;
using System.Collections;

public class TournamentLeaderboardParser : MonoBehaviour {
	private string JSON;
	private string leaderboard_url;
	private WWW www;
	/// <summary>
	/// Cleared in Start and set once the arrays are filled, in either branch; the arrays are only
	/// complete once it is true.
	/// </summary>
	public static bool parsingComplete;
	private JSONObject j;
	/// <summary>
	/// MiniJSON view of the reply, used for the data list; the JSONObject j is used only to look
	/// for the error field.
	/// </summary>
	private System.Collections.IDictionary dict;
	private bool parseNow;
	private bool showLeaderboard;
	/// <summary>
	/// Index of the row being written; it starts at -1 so the first increment in the parse loop
	/// lands on slot 0.
	/// </summary>
	private int dataCount;
	
	
	/// <summary>
	/// Holds the server's row count while parsing, but both branches leave it at 5 when they
	/// finish.
	/// </summary>
	public static int listCount=0;
	
	/// <summary>
	/// Parallel arrays: slot i of each describes the same row. They are reallocated on every parse
	/// and are never shorter than five.
	/// </summary>
	public static int[] scores;
	public static string[] names;
	public static int[] positions;

	/// <summary>
	/// Set to true by other scripts to start the download; Update clears it after sending the
	/// request.
	/// </summary>
	public static bool startLeaderboardParsing;

	/// <summary>
	/// Statics outlive the scene, so this clears any request flag left set before this component
	/// woke.
	/// </summary>
	void Awake(){
		startLeaderboardParsing = false;
	}
	void Start () {
		if (FullTournamentInitializer.isTournamentDay1 == "YES") {
			// Only one day flag is used, tested in order 1, 2, 3; if none equals "YES", the URL is
			// still null when it is escaped below.
			leaderboard_url =  "http://tournament-api.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID + "?opt=daywise&day=1";
		}else if (FullTournamentInitializer.isTournamentDay2 == "YES") {
			leaderboard_url =  "http://tournament-api.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID + "?opt=daywise&day=2";
		}else if (FullTournamentInitializer.isTournamentDay3 == "YES") {
			leaderboard_url =  "http://tournament-api.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID + "?opt=daywise&day=3";
		}

		leaderboard_url =System.Uri.EscapeUriString(leaderboard_url);
		
		showLeaderboard = false;
		listCount=0;//Reset it everytime....
		
		parseNow = false;
		dataCount = -1;
		parsingComplete=false;
		
	}
	
	// Update is called once per frame
	void Update () {
		// showLeaderboard acts as a latch: once the request is sent, later sets of
		// startLeaderboardParsing are ignored for the life of this component.
		if (showLeaderboard == false && startLeaderboardParsing) {
			www = new WWW (leaderboard_url);
			showLeaderboard = true;
			startLeaderboardParsing=false;
		}
		
		// www stays null until the request is sent, so nothing below runs before then.
		if (www != null) {
			if (parseNow == false) {
				if (www.isDone && showLeaderboard) {
					parseNow = true;
					
					print (www.text.ToString ());
					
					JSON = www.text.ToString ();

					j = new JSONObject (JSON);
					dict = MiniJSON.Json.Deserialize (JSON) as System.Collections.IDictionary;
					
					// The error field is looked up on the JSONObject, and the other three tests
					// use the MiniJSON result. Any of them, including a data list with no entries,
					// sends control to the placeholder branch.
					if (j.GetField ("error") != null || dict == null || !(dict ["data"] is System.Collections.IList) || ((System.Collections.IList)dict ["data"]).Count == 0) {
						//no data recieved from server
						scores = new int[5];
						names = new string[5];
						positions = new int[5];
						
						listCount=5;//Wether NumberOfElements or 5 which every is greater...I kept 5 for the default thing;
						// Placeholder rows take the day's table in reverse, so table entry 4
						// becomes row 0 with position 1 and entry 0 becomes row 4 with position 5.
						// If no day flag is "YES", the arrays keep 0 and null.
						if (FullTournamentInitializer.isTournamentDay1 == "YES") {
							scores [0] = TournamentFakeScoreList.fakeScoreTournamentDay1 [4];
							scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay1 [3];
							scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay1 [2];
							scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay1 [1];
							scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay1 [0];
							
							names [0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [4];
							names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [3];
							names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [2];
							names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [1];
							names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [0];
							
							positions [0] = 1;
							positions [1] = 2;
							positions [2] = 3;
							positions [3] = 4;
							positions [4] = 5;
						} else if (FullTournamentInitializer.isTournamentDay2 == "YES") {
							scores [0] = TournamentFakeScoreList.fakeScoreTournamentDay2 [4];
							scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay2 [3];
							scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay2 [2];
							scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay2 [1];
							scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay2 [0];
							
							names [0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [4];
							names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [3];
							names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [2];
							names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [1];
							names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [0];
							
							positions [0] = 1;
							positions [1] = 2;
							positions [2] = 3;
							positions [3] = 4;
							positions [4] = 5;
						}else if (FullTournamentInitializer.isTournamentDay3 == "YES") {
							scores [0] = TournamentFakeScoreList.fakeScoreTournamentDay3 [4];
							scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay3 [3];
							scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay3 [2];
							scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay3 [1];
							scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay3 [0];
							
							names [0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [4];
							names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [3];
							names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [2];
							names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [1];
							names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [0];
							
							positions [0] = 1;
							positions [1] = 2;
							positions [2] = 3;
							positions [3] = 4;
							positions [4] = 5;
						}
						
						// Set here as well, so this flag alone does not tell placeholder rows from
						// server rows.
						parsingComplete=true;
					} else {
						//Data recieved... start parsing
						System.Collections.IList songsList = ((System.Collections.IList)(dict ["data"]));
						
						listCount = songsList.Count;
						
						// Arrays are never smaller than 5, so the filler writes to indices 1 to 4
						// below stay in range when the server returns fewer entries. An empty
						// list took the full placeholder table above.
						if (listCount >= 5) {
							//if count is 5 or more
							scores = new int[listCount];
							names = new string[listCount];
							positions = new int[listCount];
							
						} else {
							scores = new int[5];
							names = new string[5];
							positions = new int[5];
						}
						
						// Entries are written in server order, and only max_score, name and
						// position are read. A key with a null value is skipped, leaving 0 or null
						// in its slot, and int.Parse throws on non-numeric score or position text.
						foreach (System.Collections.IDictionary song in songsList) {
							dataCount++;
							foreach (var key in song.Keys) {
								if (song [key] != null) {
									if (key.ToString () == "max_score") {
										scores [dataCount] = int.Parse (song [key].ToString ());
									} else if (key.ToString () == "name") {
										names [dataCount] = song [key].ToString ();
									} else if (key.ToString () == "position") {
										positions [dataCount] = int.Parse (song [key].ToString ());
									}
								}
							}
						}
						
						//If listCount is greater than 5...then no need to add fake...
						//If listCount is lesser than 5...then we need to add fake accordingly...
						
						if (FullTournamentInitializer.isTournamentDay1 == "YES") {
							// Slots from listCount to 4 are filled from the day's table counting
							// down from entry 4, with positions continuing after the real rows.
							// Example: listCount 2 writes table entries 4, 3, 2 into slots 2, 3, 4
							// with positions 3, 4, 5.
							if (listCount == 1) {
								//Real Data has one collumn...Add 4 fakes
								scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay1 [4];
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay1 [3];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay1 [2];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay1 [1];
								
								names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [4];
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [3];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [2];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [1];
								
								positions [1] = 2;
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 2) {
								//Real Data has 2 collumn...Add 3 fakes
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay1 [4];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay1 [3];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay1 [2];
								
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [4];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [3];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [2];
								
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
								
							} else if (listCount == 3) {
								//Real Data has 3 collumn...Add 2 fakes
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay1 [4];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay1 [3];
								
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [4];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [3];
								
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 4) {
								//Real data has 4 collumn...Add 1 fake
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay1 [4];
								
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1 [4];
								
								positions [4] = 5;
							} else if (listCount >= 5) {
								//No fakes are required...
							}
						} else if (FullTournamentInitializer.isTournamentDay2 == "YES") {
							// Same filling as day 1, taken from the day 2 table.
							if (listCount == 1) {
								//Real Data has one collumn...Add 4 fakes
								scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay2 [4];
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay2 [3];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay2 [2];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay2 [1];
								
								names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [4];
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [3];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [2];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [1];
								
								positions [1] = 2;
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 2) {
								//Real Data has 2 collumn...Add 3 fakes
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay2 [4];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay2 [3];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay2 [2];
								
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [4];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [3];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [2];
								
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
								
							} else if (listCount == 3) {
								//Real Data has 3 collumn...Add 2 fakes
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay2 [4];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay2 [3];
								
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [4];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [3];
								
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 4) {
								//Real data has 4 collumn...Add 1 fake
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay2 [4];
								
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2 [4];
								
								positions [4] = 5;
							} else if (listCount >= 5) {
								//No fakes are required...
							}
						} else if (FullTournamentInitializer.isTournamentDay3 == "YES") {
							// Same filling, taken from the day 3 table.
							if (listCount == 1) {
								//Real Data has one collumn...Add 4 fakes
								scores [1] = TournamentFakeScoreList.fakeScoreTournamentDay3 [4];
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay3 [3];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay3 [2];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay3 [1];
								
								names [1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [4];
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [3];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [2];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [1];
								
								positions [1] = 2;
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 2) {
								//Real Data has 2 collumn...Add 3 fakes
								scores [2] = TournamentFakeScoreList.fakeScoreTournamentDay3 [4];
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay3 [3];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay3 [2];
								
								names [2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [4];
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [3];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [2];
								
								positions [2] = 3;
								positions [3] = 4;
								positions [4] = 5;
								
							} else if (listCount == 3) {
								//Real Data has 3 collumn...Add 2 fakes
								scores [3] = TournamentFakeScoreList.fakeScoreTournamentDay3 [4];
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay3 [3];
								
								names [3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [4];
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [3];
								
								positions [3] = 4;
								positions [4] = 5;
							} else if (listCount == 4) {
								//Real data has 4 collumn...Add 1 fake
								scores [4] = TournamentFakeScoreList.fakeScoreTournamentDay3 [4];
								
								names [4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3 [4];
								
								positions [4] = 5;
							} else if (listCount >= 5) {
								//No fakes are required...
							}
						}
						
						// Only short lists are sorted; with five or more rows the server's order
						// is kept.
						if (listCount < 5) {
							int temp;
							string tempName;

							// Bubble sort, descending by score, over all slots including the
							// filler rows. Names move with their scores, but positions are not
							// swapped, so slot i keeps the position it was given before sorting.
							// Example: scores 40, 90, 70, 60, 50 become 90, 70, 60, 50, 40 after
							// the first outer pass.
							for (int o = 0; o < scores.Length; o++) { 
								// Each outer pass carries the smallest remaining score to the end,
								// so the inner loop stops one slot earlier on each pass.
								for (int p = 1; p < (scores.Length - o); p++) { 
									// Strict less-than leaves equal scores in their current order.
									if (scores[p - 1] < scores[p]) {
										temp = scores[p - 1]; 
										scores[p - 1] = scores[p]; 
										scores[p] = temp;
										
										tempName = names[p - 1];
										names[p - 1] = names[p];
										names[p] = tempName;
									}
								}
							}
						}

						//Now data is parsed...lets set as parsing complete and get all the datas from other scripts to show locally....
						listCount=5;//To force it to show top 5 at all times i m forcing it to 5 showing zero or real
						
						// The arrays keep their length, which can exceed five when the server sent
						// more rows; only listCount drops to 5.
						parsingComplete=true;
					}
				}
			}
		}
	}
}
