/*
 * Fetches the day 2 leaderboard for the current tournament and exposes at most five rows of
 * scores, names and positions through static arrays. When another script raises
 * startLeaderboardParsingDay2, Update issues one request, waits across frames until it completes
 * and reads the reply at most once. Slots the reply does not cover take placeholder rows from
 * TournamentFakeScoreList for whichever ShortTournamentInitializer day flag equals "YES". After a
 * partial reply, scores are then ordered from highest to lowest. parsingCompleteDay2 signals
 * readers that the arrays are final.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// Built to fetch once per instance: showLeaderboard and parseNow are only ever set to true, so a
/// later trigger starts no new request.
/// </summary>
public class TournamentLeaderboardParserDay2 : MonoBehaviour
{
	string JSON;
	string leaderboard_url_day2;
	
	/// <summary>
	/// Null until the trigger arrives, which also keeps the reply-handling block in Update from
	/// running.
	/// </summary>
	WWW www;
	
	/// <summary>
	/// Used only to detect an "error" field; the rows themselves come from the MiniJSON dictionary
	/// below.
	/// </summary>
	JSONObject j;
	
	IDictionary dict;
	
	/// <summary>
	/// Raised before parsing begins, so a completed request is handled a single time, even when
	/// parsing throws.
	/// </summary>
	bool parseNow;
	
	/// <summary>
	/// Briefly holds the number of rows returned, used to choose the fill case, and is then forced
	/// to 5 before completion.
	/// </summary>
	public static int listCountDay2;
	
	/// <summary>
	/// Slot index for the row being written; begins at -1 and advances once per accepted row.
	/// </summary>
	int dataCount;
	
	public static bool parsingCompleteDay2;
	
	/// <summary>
	/// Marks that a request has been issued; it blocks both a second request and parsing before one
	/// exists.
	/// </summary>
	bool showLeaderboard;
	
	/// <summary>
	/// Parallel arrays of five slots each, with index 0 shown as the top row.
	/// </summary>
	public static int[] scoresDay2;
	
	public static string[] namesDay2;

	public static int[] positionsDay2;
	
	/// <summary>
	/// Trigger written by other scripts and cleared by Update as soon as the request starts.
	/// </summary>
	public static bool startLeaderboardParsingDay2;
	
	void Awake()
	{
		// Because statics persist beyond this object, clearing the trigger here prevents a stale
		// true from launching a request immediately.
		startLeaderboardParsingDay2 = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		// Same endpoint as the other days; only day=2 in the query differs.
		leaderboard_url_day2 = "http://tournament-api.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID + "?opt=daywise&day=2";
		leaderboard_url_day2 = Uri.EscapeUriString(leaderboard_url_day2);
		showLeaderboard = false;
		// Resetting the shared count and completion flag means polling scripts see "not ready"
		// until this instance finishes.
		listCountDay2 = 0;
		parseNow = false;
		// The loop tests the index, then increments it, then writes, so -1 puts the first row in
		// slot 0.
		dataCount = -1;
		parsingCompleteDay2 = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!showLeaderboard)
		{
			if(startLeaderboardParsingDay2)
			{
				// The download begins when WWW is constructed; later frames check isDone rather
				// than waiting here.
				www = new WWW(leaderboard_url_day2);
				showLeaderboard = true;
				startLeaderboardParsingDay2 = false;
			}
		}
		// Entered at most once, on the first frame where the started request reports done.
		if (www != null && !parseNow && www.isDone && showLeaderboard) 
		{
			parseNow = true;
			// The raw reply goes to the log before any parsing.
			print(www.text.ToString());
			JSON = www.text.ToString();
			j = new JSONObject (JSON);
			// Yields null unless the reply's root is a JSON object; a null sends the reply to the
			// placeholder branch.
			dict = Json.Deserialize (JSON) as IDictionary;
			// A reply with an "error" field, an unreadable reply or an empty data list is answered
			// entirely with placeholders for the current tournament day.
			if(j.GetField("error") != null || dict == null || !(dict["data"] is IList) || ((IList)dict["data"]).Count == 0)
			{
				// Fresh arrays are created here, so no earlier contents survive into the
				// placeholder table.
				scoresDay2 = new int[5];
				namesDay2 = new string[5];
				positionsDay2 = new int[5];
				listCountDay2 = 5;

				// Tournament Day 1
				if(ShortTournamentInitializer.isTournamentDay1 == "YES")
                {
				// Placeholders are copied in reverse: slot 0 receives entry 4 and slot 4 receives
				// entry 0, and positions run 1 to 5 down the slots.
				scoresDay2[0] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[0];
				
				namesDay2[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[0];

				positionsDay2[0] = 1;
				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				}

				// Tournament Day 2
				else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
				{
					// Reached only when the day 1 flag is not "YES", so at most one day's list is
					// ever used.
					scoresDay2[0] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[0];
				
				namesDay2[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[0];
				
				positionsDay2[0] = 1;
				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				}

				// Tournament Day 3
				else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
				{
					// With no day flag set to "YES", all slots keep default values, yet the arrays
					// are still marked complete.
					scoresDay2[0] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[0];
				
				namesDay2[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[0];
				
				positionsDay2[0] = 1;
				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				}
				// This branch skips sorting, so placeholders stay in the reversed order assigned
				// above.
				parsingCompleteDay2 = true;
			}
			else
			{
			// Requires "data" to be a list of dictionaries. An entry of any other shape throws on the cast.
			IList list = (IList)dict["data"];
			// The full list length is kept, even above 5, because the fill cases below compare
			// against it.
			listCountDay2 = list.Count;
			// Exactly five slots are allocated, so rows beyond the fifth are never stored.
			scoresDay2 = new int[5];
			namesDay2 = new string[5];
			positionsDay2 = new int[5];
			foreach (IDictionary dataViewer in list)
			{
				// Tests before incrementing: after five rows dataCount is 4, and the sixth row
				// ends the loop, so slots 0 to 4 are used.
				if(dataCount >= 4)
					break;
				dataCount++;
				foreach(var data in dataViewer.Keys)
				{
					
					// A null value is skipped, leaving that slot at 0 or null; unrecognised keys
					// fall through every test.
					if(dataViewer[data] != null)
					{
						if(data.ToString() == "total_day_score")
						{
							// int.Parse needs whole-number text: "820" becomes 820, while other
							// text throws FormatException, and with parseNow already true the
							// reply is never handled again.
							scoresDay2[dataCount] = int.Parse(dataViewer[data].ToString());
						}
						else if (data.ToString() == "name")
						{
							namesDay2[dataCount] = dataViewer[data].ToString();
						}
						else if(data.ToString() == "position")
						{
							// The position is stored exactly as the server sent it; the later sort
							// does not touch this array.
							positionsDay2[dataCount] = int.Parse(dataViewer[data].ToString());
						}
					}
				}
			}
			
			// Tournament Day 1
			if(ShortTournamentInitializer.isTournamentDay1 == "YES")
			{
				// Placeholders fill the slots after the real rows, starting from entry 4 and
				// counting down. For one real row, slots 1 to 4 take entries 4 to 1, with
				// positions 2 to 5.
				if(listCountDay2 == 1)
				{
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];
				
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];


				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
			}
			else if(listCountDay2 == 2)
			{
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];

				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 3)
			{
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 4)
			{
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 >= 5)
			{
				//Do Nothing
			}
		}
			
			// Tournament Day 2
			else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
			{
				// Same fill pattern, using the day 2 placeholder lists.
				if(listCountDay2 == 1)
				{
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];
				
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];
				
				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
			}
			else if(listCountDay2 == 2)
			{
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 3)
			{
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 4)
			{
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 >= 5)
			{
				//Do Nothing
			}
		}
			
			// Tournament Day 3
			else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
			{
				// Same fill pattern, using the day 3 placeholder lists.
				if(listCountDay2 == 1)
				{
				scoresDay2[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];
				
				namesDay2[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];
				
				positionsDay2[1] = 2;
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
			}
			else if(listCountDay2 == 2)
			{
				scoresDay2[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				
				namesDay2[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				
				positionsDay2[2] = 3;
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 3)
			{
				scoresDay2[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				
				namesDay2[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				
				positionsDay2[3] = 4;
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 == 4)
			{
				scoresDay2[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				
				namesDay2[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				
				positionsDay2[4] = 5;
				
			}
			else if(listCountDay2 >= 5)
			{
				//Do Nothing
			}
		}
			// Sorting only happens when placeholders were mixed in; with five or more rows, the
			// server's order stands.
			if(listCountDay2 < 5)
			{
				bool swapped = true;
				int temp;
				string temp2;
				
				while(swapped)
				{
					swapped = false;
					
					// A descending bubble sort: each outer pass pushes the smallest unsorted score
					// to the back, and count1 trims the settled tail. For example, 30, 60, 20, 50,
					// 10 becomes 60, 30, 50, 20, 10 and then 60, 50, 30, 20, 10.
					for(int count1 = 0; count1 < scoresDay2.Length; count1++)
					{
						for(int count = 1; count < (scoresDay2.Length - count1); count++)
						{
							// Only a strictly lower score is moved down, so ties keep their
							// current order.
							if(scoresDay2[count - 1] < scoresDay2[count])
							{
								temp = scoresDay2[count - 1];
								scoresDay2[count - 1] = scoresDay2[count];
								scoresDay2[count] = temp;
								
								// The matching name moves with each score swap, keeping every name
								// beside its score.
								temp2 = namesDay2[count - 1];
								namesDay2[count - 1] = namesDay2[count];
								namesDay2[count] = temp2;
								
							}
						}
					}
				}
			}
			// Readers always see five slots, however many rows the server returned.
			listCountDay2 = 5;
			// Raised last, after every array write, because other scripts read the arrays as soon
			// as this is true.
			parsingCompleteDay2 = true;
		}
		}
	}
}
