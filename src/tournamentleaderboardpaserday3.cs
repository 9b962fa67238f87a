/*
 * Fetches the day-3 leaderboard of the current tournament and publishes five slots in the static
 * scoresDay3, namesDay3 and positionsDay3 arrays. Another script raises
 * startLeaderboardParsingDay3; Update then sends one request and parses the reply a single time
 * once it finishes. A failed or empty reply fills all five slots from TournamentFakeScoreList for
 * whichever tournament day flag reads YES. A short reply keeps the real rows, pads the rest from
 * the same lists and sorts by score. parsingCompleteDay3 tells readers the arrays are ready.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

	public class TournamentLeaderboardpaserDay3 : MonoBehaviour {
	
	private string JSON;
	
	private string leaderboard_url_day3;
	
	private WWW www;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	/// <summary>
	/// Index of the row being filled; it starts at -1 so the first increment yields 0.
	/// </summary>
	private int dataCount = -1;
	
	/// <summary>
	/// Holds the number of rows the server returned while parsing, then is forced to 5 once the
	/// arrays are complete.
	/// </summary>
	public static int listCountDay3 = 0;
	
	/// <summary>
	/// Set once the three arrays hold their final entries; this class clears it only in Start.
	/// </summary>
	public static bool parsingCompleteDay3 = false;
	
	 /// <summary>
	 /// Becomes true when the request is sent and stays true, so each instance makes at most one
	 /// request.
	 /// </summary>
	 private bool showLeaderboard;
	 
	  /// <summary>
	  /// The three arrays are created fresh on each parse and share indexes, with slot 0 as the top
	  /// row.
	  /// </summary>
	  public static int[] scoresDay3;

  public static string[] namesDay3;

  public static int[] positionsDay3;
  
	 /// <summary>
	 /// Raised by other code to start the fetch; Awake clears it, so it must be raised after this
	 /// component wakes.
	 /// </summary>
	 public static bool startLeaderboardParsingDay3;
	 
	void Awake()
	{
		
		startLeaderboardParsingDay3 = false;
	
	}
	 
	void Start ()
	{
		
	// The URL uses TournamentChecker.tournamentID as it stands at Start; a later change is not
	// picked up.
	leaderboard_url_day3 = "http://scores.example/admin/api-leaderboard/list/" + TournamentChecker.tournamentID +"?opt=daywise&day=3"; 
	
	leaderboard_url_day3 = Uri.EscapeUriString(leaderboard_url_day3);
	
	showLeaderboard = false;
	
	listCountDay3 = 0;
	
	parseNow = false;
	
	dataCount = -1;
	
	parsingCompleteDay3 = false;
	
	
	}
	 
	void Update ()
	{

	// Sends only if no request was made yet and a caller asked for one; the trigger flag is
	// consumed here.
	if((showLeaderboard == false)&&(startLeaderboardParsingDay3 == true))
	 	{
		 
		www = new WWW(leaderboard_url_day3);
		 	
		showLeaderboard = true;
		
		startLeaderboardParsingDay3 = false;
		
	 	}
	 
	// parseNow makes the reply handled once, on the first frame where the download reports done.
	if(www != null)
	 if(parseNow == false && www.isDone == true && showLeaderboard == true)
	 {
	
	  parseNow = true;
	 
	  print(www.text.ToString());
		
	  JSON = www.text.ToString();
	
     j = new JSONObject(JSON);
	
     // Two parsers read the same text: JSONObject for the error check and MiniJSON for the data.
     dict = Json.Deserialize(JSON) as IDictionary;
	 
	  // An error field, text that is not a JSON object, a data value that is not a list, or an
	  // empty list all take the fallback path.
	  if(j.GetField("error")!= null || dict == null || !(dict["data"] is IList) || ((IList)dict["data"]).Count == 0)
	  {
		  
		      scoresDay3 = new int[5];

      namesDay3 = new string[5];

      positionsDay3 = new int[5];
		  
		  listCountDay3 = 5;
	
		   // Fallback rows come from the chosen day's lists in reverse, so slot 0 gets index 4 and
		   // slot 4 gets index 0, with positions 1 to 5. Day 1 is checked first, then day 2, then
		   // day 3; if none reads YES the arrays keep zero scores and null names.
		   if(ShortTournamentInitializer.isTournamentDay1 == "YES")
		   {
			   
			  scoresDay3[0] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];

      scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[0];

      namesDay3[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[0];

      positionsDay3[0] = 1;

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	    else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
		   {
			  scoresDay3[0] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];

      scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[0];

      namesDay3[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[0];

      positionsDay3[0] = 1;

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	    else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
		   {
			   scoresDay3[0] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];

      scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[0];

      namesDay3[0] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[0];

      positionsDay3[0] = 1;

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
		
		parsingCompleteDay3 = true;
			
	  }
	 else{
		  
		  IList data = dict["data"] as IList;
		 
		 // The real row count decides below how many slots need padding; a count of 5 or more
		 // skips padding and sorting.
		 listCountDay3 = data.Count;
		 
			  
			  scoresDay3 = new int [5];
  
			  namesDay3 =new string [5];
			  
			  positionsDay3 =new int [5];
   
	  // Only the total_day_score, name and position keys of each entry are read, and null values
	  // are skipped.
	  foreach(IDictionary lead in data)
	  {
		  dataCount++;
		  
		  // Entries after the fifth are ignored because the arrays hold five rows.
		  if(dataCount >= scoresDay3.Length)
		  {
			  break;
		  }
		 
		  foreach(object lead1 in lead.Keys)
			 {
				 
				  if(lead[lead1] != null)
				 {
				
	  if(lead1.ToString() == "total_day_score")
	  {
		 // int.Parse throws if the score text is not an integer; parseNow is already set, so the
		 // reply is not parsed again.
		 scoresDay3[dataCount] = int.Parse(lead[lead1].ToString());
	  }
	  else if(lead1.ToString() == "name")
	  {
		 namesDay3[dataCount] = lead[lead1].ToString();
		 
	  }
	  else if(lead1.ToString() == "position")
	  {
		 positionsDay3[dataCount] = int.Parse(lead[lead1].ToString());
		 
	  }
				 }
    }
  }
  
  // Padding fills the slots after the real rows with the day's fake entries, taken from index 4
  // downward. For example, with 2 real rows, slots 2, 3 and 4 get fake indices 4, 3 and 2 and
  // positions 3, 4 and 5.
  if(ShortTournamentInitializer.isTournamentDay1 == "YES")
		{
	   if(listCountDay3 == 1)
	   {
		   
		  scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[1];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[1];

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 2)
	   {
		  scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[2];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[2];

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 3)
	   {
		  scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[3];

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	    else if(listCountDay3 == 4)
	   {
		  // With 4 real rows only slot 4 is padded, from fake index 4.
		  scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay1[4];
		  
		  namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay1[4];

      positionsDay3[4] = 5;
	   }
	   }
	   
		   else if(ShortTournamentInitializer.isTournamentDay2 == "YES")
		{
	   // Same padding as the day 1 branch, drawn from the day 2 lists.
	   if(listCountDay3 == 1)
	   {
		   
		  scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[1];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[1];

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 2)
	   {
		  scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[2];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[2];

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 3)
	   {
		  scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[3];

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	    else if(listCountDay3 == 4)
	   {
		  scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay2[4];
		  
		  namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay2[4];

      positionsDay3[4] = 5;
	   }
	   }
	   
	   else if(ShortTournamentInitializer.isTournamentDay3 == "YES")
		{
	   // Same padding again, drawn from the day 3 lists.
	   if(listCountDay3 == 1)
	   {
		   
		  scoresDay3[1] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];

      scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[1];

      namesDay3[1] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[1];

      positionsDay3[1] = 2;

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 2)
	   {
		  scoresDay3[2] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];

      scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[2];

      namesDay3[2] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[2];

      positionsDay3[2] = 3;

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	   else if(listCountDay3 == 3)
	   {
		  scoresDay3[3] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];

      scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[3];

      namesDay3[3] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];

      namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[3];

      positionsDay3[3] = 4;

      positionsDay3[4] = 5;
	   }
	    else if(listCountDay3 == 4)
	   {
		  scoresDay3[4] = TournamentFakeScoreList.fakeScoreTournamentDay3[4];
		  
		  namesDay3[4] = TournamentFakeScoreList.fakeScoreNamesTournamentDay3[4];

      positionsDay3[4] = 5;
	   }
	   }
	   
	    // Sorting runs only when padding happened, so fake rows interleave with real ones by
	    // score.
	    if(listCountDay3<5)
	   {
  
			int temp;
      
			string tempName;
	  
			bool swapped = true;
	  
			while (swapped) 
			{
 
				swapped = false;
 
				// This is a bubble sort in descending score order: pass i carries the lowest of
				// the first 5 - i scores to slot 4 - i. For example, scores 300, 250, 90, 400, 60
				// end as 400, 300, 250, 90, 60.
				for (int i = 0; i < scoresDay3.Length; i++)
					
				{

					for (int j = 1; j < (scoresDay3.Length - i); j++)
						
						{

							// Names move with their scores, while positionsDay3 is not swapped, so
							// each slot keeps the position assigned above.
							if (scoresDay3[j - 1] < scoresDay3[j])
								
							{
		
								temp = scoresDay3[j - 1];
			
								scoresDay3[j - 1] = scoresDay3[j];
								
								scoresDay3[j] = temp;
								
							   tempName = namesDay3[j - 1];
			
								namesDay3[j - 1] = namesDay3[j];
								
								namesDay3[j] = tempName;

							}
       
						}

				}
 
			}
	   }
	   
	    // From here on listCountDay3 is 5, however many rows the server sent, matching the array
	    // length.
	    listCountDay3 = 5;	
		  
		  parsingCompleteDay3 = true;
		}
	  
	 }
	}
	 
	}
