/*
 * Looks up the current player's own entry in the current tournament and exposes it through the
 * static score, name and position fields. Start builds the request only for a nonzero player ID;
 * otherwise showPlayerRank starts true and no request is ever sent. Update sends once on its first
 * frame and parses the reply once it completes. parsingComplete is set only when the data value is
 * a list.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class TournamentPlayerRankParser : MonoBehaviour {
	
	private string JSON;
	
	private string playerRank_url;
	
	private WWW www;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static int listCount = 0;
	
	public static bool parsingComplete = false;
	
	 private bool showPlayerRank;

	  public static int score;

  public static string name;

  public static int position;

	
	 
	// Use this for initialization
	 
	void Start ()
	{
		if(BowHunterMemory.GetPlayerID() != 0)
		{
	playerRank_url = "http://scores.example/admin/api-leaderboard/list-by-user-position/"+ TournamentChecker.tournamentID +"/"+ BowHunterMemory.GetPlayerID();  
	
	playerRank_url = Uri.EscapeUriString(playerRank_url);
	
	showPlayerRank = false;
	}
	else
	{
		showPlayerRank = true;
	}
	
	listCount = 0;
	
	parseNow = false;
	
	dataCount = -1;
	
	parsingComplete = false;
	}
	 
	// Update is called once per frame
	 
	void Update ()
	{

		if(showPlayerRank == false)
	 	{
			if(BowHunterMemory.GetPlayerID() != 0)
			{
		 // The ID is checked again here, and the flag is set either way, so no retry follows if
		 // the check fails.
		 www = new WWW(playerRank_url);
			}
		 	
		showPlayerRank = true;
		
	 	}
	 
	if(www != null)
	 if(parseNow == false && www.isDone == true && showPlayerRank == true)
	 {
	
	  parseNow = true;
	 
	  print(www.text.ToString());
		
	  JSON = www.text.ToString();
	
     j = new JSONObject(JSON);
	
     dict = Json.Deserialize(JSON) as IDictionary;
	 
	    if(j.GetField("error")!= null)
	  {
		 
		  Debug.Log("isError");
	 }
	 else if(dict != null && dict["data"] is IList){
		  
		  IList data = dict["data"] as IList;
		 
		 listCount = data.Count;
   
	  // If several entries come back, each overwrites the static fields, so the last one listed
	  // wins; listCount keeps the number received.
	  foreach(IDictionary lead in data)
	  {
		  dataCount++;
		 
		  foreach(object lead1 in lead.Keys)
			 {
				 
				  if(lead[lead1] != null)
				 {
				
	  if(lead1.ToString() == "total_score")
	  {
		  score = int.Parse(lead[lead1].ToString());
		  
		  Debug.Log("Score "+score);
	  }
	  else if(lead1.ToString() == "name")
	  {
		  name = lead[lead1].ToString();
		  
		  Debug.Log("Names "+name);
		 
	  }
	  else if(lead1.ToString() == "position")
	  {
		  position = int.Parse(lead[lead1].ToString());
		  
		  Debug.Log("positions "+position);
		 
	  }
				 }
    }
  }
		  
		  parsingComplete = true;
		}
	  
	 }
	}
}
