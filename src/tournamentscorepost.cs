/*
 * Posts a tournament score and then triggers a leaderboard refresh. When another script fills
 * tournamentScorePostUrl and raises postTournamentScore, Update sends the request and starts
 * CheckWWW. CheckWWW waits for the request to finish, with success or error, then sets
 * getTournamentLeaderboard. The next Update passes that on as
 * TournamentLeaderboardParser.startLeaderboardParsing.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class TournamentScorePost : MonoBehaviour {
	
	public static string tournamentScorePostUrl;
	
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static bool postTournamentScore;
	
	
	 private bool getTournamentLeaderboard;

    private int tournamentLeaderboardCounter;
	
	
	// Use this for initialization
	 
	void Awake () 
	{
		
		postTournamentScore = false;
		
	}
	
	void Start()
	{
		
		getTournamentLeaderboard = false;
		
    tournamentLeaderboardCounter = 0;
		
	}
	
	// Update is called once per frame
	
	void Update () 
	{
		
		if(postTournamentScore == true)  
		 {
			
			postTournamentScore = false;
	
			tournamentScorePostUrl = Uri.EscapeUriString(tournamentScorePostUrl);
			
		www = new WWW(tournamentScorePostUrl);
		
		  StartCoroutine(CheckWWW());
		
		}
		
		
		if(getTournamentLeaderboard == true)  
		 {
			 getTournamentLeaderboard = false;
			 
			 	TournamentLeaderboardParser.startLeaderboardParsing = true;
			 
		 }
	}
	
	IEnumerator CheckWWW()
	{
    // Yielding a WWW resumes the coroutine once the download is done.
    yield return www;

    getTournamentLeaderboard = true;
	}
}
