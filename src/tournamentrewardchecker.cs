/*
 * Claims the gold reward for the player's last tournament. Start builds a request from the player
 * ID and BowHunterMemory's last tournament ID, and Update sends it once. When the request
 * completes, the reply is handled only while no tournament is available and the reward is not yet
 * marked YES. Each gold_award found is added to the stored gold and the reward is marked YES,
 * which keeps later runs from adding it again.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class TournamentRewardChecker : MonoBehaviour {
	
	private string JSON;
	
	private string tournamentReward_URL;
	
	private WWW www;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static int listCount = 0;
	
	public static bool parsingComplete = false;
	
	 private bool checkReward;
	
	 
	// Use this for initialization
	 
	void Start ()
	{
		if(BowHunterMemory.GetPlayerID() != 0)
		{
	tournamentReward_URL = "http://scores.example/admin/api-tournament/getplayerrewards?json={\"id\":\""+ BowHunterMemory.GetPlayerID() +"\",\"tournament_id\":\""+ BowHunterMemory.GetLastTournamentID() +"\"}";  
	
	tournamentReward_URL = Uri.EscapeUriString(tournamentReward_URL);
	
	checkReward = false;
		}
		else
		{
			checkReward = true;
		}
	
	listCount = 0;
	
	parseNow = false;
	
	dataCount = -1;
	
	parsingComplete = false;
	}
	 
	// Update is called once per frame
	 
	void Update ()
	{
		 
		if(checkReward == false)
	 	{
			if(BowHunterMemory.GetPlayerID() != 0)
			{
		 www = new WWW(tournamentReward_URL);
			}
		 	
		checkReward = true;
		
	 	}
	 
	if(www != null)
	 if(parseNow == false && www.isDone == true && checkReward == true)
	 {
		 // If either condition fails, parseNow stays false and the check repeats every frame, so
		 // the reward is applied later once both conditions hold.
		 if(TournamentChecker.isTournamentAvailable == false && BowHunterMemory.GetTournamentRewarded() == "NO")
	 {
	
	  parseNow = true;
	 
	  print(www.text.ToString());
		
	  JSON = www.text.ToString();
	
     j = new JSONObject(JSON);
	
     dict = Json.Deserialize(JSON) as IDictionary;
	 
	  if(dict == null || j.GetField("error")!= null)
	  {
		 
		  Debug.Log("isError");
	 }
	 else{
		  
		  IList data = dict["data"] as IList;
		 
		 listCount = data.Count;
   
	  foreach(IDictionary lead in data)
	  {
		  dataCount++;
		 
		  foreach(object lead1 in lead.Keys)
			 {
				 
				  if(lead[lead1] != null)
				 {
				
	  // Every entry with gold_award adds its amount, so two such entries in one reply add both.
	  if(lead1.ToString() == "gold_award")
	  {
		  BowHunterMemory.SetTournamentRewarded("YES");
		  BowHunterMemory.SetGold(BowHunterMemory.GetGold() + int.Parse(lead[lead1].ToString()));
	  }
	 
				 }
    }
  }
		  
		  parsingComplete = true;
		}
	  
	 }
	 }
	}

}
