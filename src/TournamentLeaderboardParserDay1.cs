/*
 * Fetches the day 1 leaderboard for the current tournament over HTTP and publishes at most five
 * entries through static arrays that other scripts read. Another script sets
 * startLeaderboardParsingDay1, and Update then starts one request, polls it in later frames and
 * parses the reply at most once. Slots the reply leaves empty are filled from
 * TournamentFakeScoreList, chosen by which ShortTournamentInitializer day flag equals "YES". A
 * short list is then sorted by score. When the arrays are ready, parsingCompleteDay1 becomes true
 * and listCountDay1 is 5.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using MiniJSON;

/// <summary>
/// Nothing sets showLeaderboard or parseNow back to false, so after the first reply this instance
/// starts no further request even if the trigger is set again.
/// </summary>
public class TournamentLeaderboardParserDay1 : MonoBehaviour
{
	string JSON;
	string leaderboard_url_day1;

	/// <summary>
	/// Stays null until the trigger is seen, which keeps the parse block in Update from running
	/// before a request exists.
	/// </summary>
	WWW www;

	/// <summary>
	/// The reply is parsed twice: this object only answers the "error" check, while dict supplies
	/// the data list.
	/// </summary>
	JSONObject j;

	IDictionary dict;

	/// <summary>
	/// Set before any parsing begins, so a finished request is read once and never re-read, even if
	/// parsing throws partway.
	/// </summary>
	bool parseNow;

	/// <summary>
	/// Holds the number of entries the server sent while slots are being filled, then is
	/// overwritten with 5, so readers see 5 once parsingCompleteDay1 is true.
	/// </summary>
	public static int listCountDay1;

	/// <summary>
	/// Index of the slot currently being written, shared by the entry loop and nothing else.
	/// </summary>
	int dataCount;

	public static bool parsingCompleteDay1;

	/// <summary>
	/// True once a request has been started; it gates both starting a request and parsing its
	/// reply.
	/// </summary>
	bool showLeaderboard;

	/// <summary>
	/// Parallel to namesDay1 and positionsDay1: index 0 is the top row, and every array holds
	/// exactly five slots once filled.
	/// </summary>
	public static int[] scoresDay1;
		
	public static string[] namesDay1;

	public static int[] positionsDay1;

	/// <summary>
	/// Static trigger set from outside; Update consumes it by clearing it in the same frame it
	/// starts the request.
	/// </summary>
	public static bool startLeaderboardParsingDay1;

	void Awake()
	{
		// Static fields outlive this object, so clearing the trigger here stops a value left over
		// from an earlier instance from firing a request on the first frame.
		startLeaderboardParsingDay1 = false;
	}
	
	// Use this for initialization
	void Start ()
	{
		// The tournament ID is appended to the path, and day=1 selects this parser's day.
		leaderboard_url_day1 = "http://tournament-api.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID + "?opt=daywise&day=1";
		// Percent-encodes characters such as spaces that the ID might contain, so that WWW is
		// given a well-formed address.
		leaderboard_url_day1 = Uri.EscapeUriString(leaderboard_url_day1);
		showLeaderboard = false;
		// The static count and ready flag are cleared here too, so scripts polling them see no
		// data until this instance has handled its reply.
		listCountDay1 = 0;
		parseNow = false;
		// Starting at -1 lets the entry loop increment before writing, so the first entry lands in
		// slot 0.
		dataCount = -1;
		parsingCompleteDay1 = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!showLeaderboard)
		{
			if(startLeaderboardParsingDay1)
			{
				// Constructing WWW starts the download; the isDone check below polls it in later
				// frames instead of blocking this one.
				www = new WWW(leaderboard_url_day1);
				showLeaderboard = true;
				startLeaderboardParsingDay1 = false;
			}
		}
		// Runs once: it needs a started request that has finished and has not yet been parsed.
		if (www != null && !parseNow && www.isDone && showLeaderboard) 
		{
			parseNow = true;
			// Writes the raw reply to the log before parsing.
			print(www.text.ToString());
			JSON = www.text.ToString();
			j = new JSONObject (JSON);
			// The `as` cast yields null when the root is not an object, for example a bare array,
			// and that null routes the reply to the placeholder branch.
			dict = Json.Deserialize (JSON) as IDictionary;
			// Any reply carrying an "error" field, or lacking a non-empty data list, gets a full
			// table of placeholders, and the data list is never read.
			if(j.GetField("error") != null || dict == null || !(dict["data"] is IList) || ((IList)dict["data"]).Count == 0)
			{
				scoresDay1 = new int[5];
				namesDay1 = new string[5];
				positionsDay1 = new int[5];
				listCountDay1 = 5;

				// Tournament Day 1
				if(ShortTournamentInitializer.isTournamentDay1 == "YES")
                {
				// The placeholder list is read backwards: slot 0 takes entry 4 and slot 4 takes
				// entry 0, with positions numbered 1 to 5 in slot order.
				scoresDay1[0] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[0];

				namesDay1[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[0];

				positionsDay1[0] = 1;
				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				}

				// Tournament Day 2
				else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
				{
					// The day 1 flag is tested first, so if several day flags are "YES" only the
					// first match supplies placeholders.
					scoresDay1[0] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[0];
				
				namesDay1[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[0];

				positionsDay1[0] = 1;
				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				}

				// Tournament Day 3
				else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
				{
					// If no day flag is "YES", the arrays keep their defaults (scores and
					// positions of 0, null names) and are still marked complete.
					scoresDay1[0] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[0];
				
				namesDay1[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[0];

				positionsDay1[0] = 1;
				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				}
				// No sort runs on this branch, so the placeholder order above is what readers get.
				parsingCompleteDay1 = true;
			}
			else
			{
			// Records the full reply length, which can exceed 5; the fill and sort steps below
			// branch on it.
			IList list = (IList)dict["data"];
			listCountDay1 = list.Count;
			scoresDay1 = new int[5];
			namesDay1 = new string[5];
			positionsDay1 = new int[5];
			// Each entry is cast to IDictionary, so an entry of any other shape throws here.
			foreach (IDictionary dataViewer in list)
			{
				// Increment, then test: entries land in slots 0 to 4, and the sixth entry raises
				// dataCount to 5 and stops the loop without being written.
				dataCount++;
				if(dataCount >= 5)
					break;
				// Keys are matched by their text. Any other key is ignored, and a null value is
				// skipped, leaving that slot at 0 or null.
				foreach(var data in dataViewer.Keys)
				{
					
					if(dataViewer[data] != null)
					{
						if(data.ToString() == "total_day_score")
						{
							// Parses the value's text, so "1500" gives 1500, but text that is not
							// a whole number throws FormatException; parseNow is already true, so
							// the reply is not retried and parsingCompleteDay1 stays false.
							scoresDay1[dataCount] = int.Parse(dataViewer[data].ToString());
						}
					else if (data.ToString() == "name")
						{
							namesDay1[dataCount] = dataViewer[data].ToString();
						}
					else if(data.ToString() == "position")
						{
							// Stores the server's position as sent; the sort further down moves
							// only scores and names.
							positionsDay1[dataCount] = int.Parse(dataViewer[data].ToString());
						}
					}
				}
			}

			// Tournament Day 1
			if(ShortTournamentInitializer.isTournamentDay1 == "YES")
			{
			// With n real entries, slots n to 4 take placeholder entries 4, 3, 2 and so on. For n
			// = 2, slots 2, 3 and 4 take entries 4, 3 and 2, with positions 3, 4 and 5.
			if(listCountDay1 == 1)
			{
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];

				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];

				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
			}
			else if(listCountDay1 == 2)
			{
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];
				
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];

				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;

			}
			else if(listCountDay1 == 3)
			{
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];

				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];
				
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;

			}
			else if(listCountDay1 == 4)
			{
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];

				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

				positionsDay1[4] = 5;

			}
			else if(listCountDay1 >= 5)
			{
				//Do Nothing
			}
		}

			// Tournament Day 2
			else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
			{
			// Same fill rule, drawing on the day 2 placeholder lists.
			if(listCountDay1 == 1)
			{
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];
				
				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];
				
				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
			}
			else if(listCountDay1 == 2)
			{
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];
				
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];
				
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 == 3)
			{
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];
				
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];
				
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 == 4)
			{
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
				
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];
				
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 >= 5)
			{
				//Do Nothing
			}
		}

			// Tournament Day 3
			else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
			{
			// Same fill rule, drawing on the day 3 placeholder lists.
			if(listCountDay1 == 1)
			{
				scoresDay1[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];
				
				namesDay1[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];
				
				positionsDay1[1] = 2;
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
			}
			else if(listCountDay1 == 2)
			{
				scoresDay1[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];
				
				namesDay1[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];
				
				positionsDay1[2] = 3;
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 == 3)
			{
				scoresDay1[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];
				
				namesDay1[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];
				
				positionsDay1[3] = 4;
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 == 4)
			{
				scoresDay1[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
				
				namesDay1[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];
				
				positionsDay1[4] = 5;
				
			}
			else if(listCountDay1 >= 5)
			{
				//Do Nothing
			}
			}
			// Sorting runs only when fewer than five entries arrived, so a full reply keeps the
			// server's order.
			if(listCountDay1 < 5)
			{
				bool swapped = true;
				int temp;
				string temp2;
				
				while(swapped)
				{
					swapped = false;
					
					// Each outer pass bubbles the lowest remaining score to the end, and the inner
					// limit shrinks by count1 because the tail is already settled. For example,
					// 40, 90, 70, 10, 55 becomes 90, 70, 40, 55, 10 after pass one and 90, 70, 55,
					// 40, 10 after pass two.
					for(int count1 = 0; count1 < scoresDay1.Length; count1++)
					{
						for(int count = 1; count < (scoresDay1.Length - count1); count++)
						{
							// The strict comparison leaves equal scores in their existing order,
							// so placeholders never jump ahead of a tied real entry placed
							// earlier.
							if(scoresDay1[count - 1] < scoresDay1[count])
							{
								temp = scoresDay1[count - 1];
								scoresDay1[count - 1] = scoresDay1[count];
								scoresDay1[count] = temp;
								
								// Names are swapped alongside scores, so each name stays paired
								// with its own score.
								temp2 = namesDay1[count - 1];
								namesDay1[count - 1] = namesDay1[count];
								namesDay1[count] = temp2;

							}
						}
					}
				}
			}
			// Reports five slots regardless of how many entries the server sent.
			listCountDay1 = 5;
			// Set only after the arrays are final, since other scripts read them as soon as this
			// flag is true.
			parsingCompleteDay1 = true;
		}
		}
	}
}
