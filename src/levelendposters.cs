/*
 * Sends a GET to levelEndDetailsUrl when postLevelEndDetails is raised, given a nonzero player ID
 * and a live connection flag; the reply goes unread.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class LevelEndPosters : MonoBehaviour {
	
	public static string levelEndDetailsUrl;
	
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static bool postLevelEndDetails;
	
	
	// Use this for initialization
	
	void Start () 
	{
		
		// Drops any raise made before this component started, so only later raises send a request.
		postLevelEndDetails = false;
		
	}
	
	
	
	// Update is called once per frame
	
	void Update () 
	{
		
		if(postLevelEndDetails == true)
		 if(BowHunterMemory.GetPlayerID() != 0)
		 if(CheckInternetConnection.connectedOnWeb == true)
		 {
			
			 postLevelEndDetails = false;
	
			levelEndDetailsUrl = Uri.EscapeUriString(levelEndDetailsUrl);
			
		www = new WWW(levelEndDetailsUrl);
		
		}
	}
}
