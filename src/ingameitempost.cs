/*
 * Sends a GET to ingameItemDetailsUrl when postIngameItemDetails is raised, the player ID is
 * nonzero and the connection flag is up; nothing reads the reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class InGameItemPost : MonoBehaviour {
	
	public static string ingameItemDetailsUrl;
	
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static bool postIngameItemDetails;
	
	
	// Use this for initialization
  
	void Start () 
	{
		
		
	}
	
	
	
	// Update is called once per frame
	
	void Update () 
	{
		
		if(postIngameItemDetails == true)
		 if(BowHunterMemory.GetPlayerID() != 0)
		 if(CheckInternetConnection.connectedOnWeb == true)
		 {
			
			// Clearing the flag before sending means each raise yields exactly one request.
			postIngameItemDetails = false;
	
			ingameItemDetailsUrl = Uri.EscapeUriString(ingameItemDetailsUrl);
			
		www = new WWW(ingameItemDetailsUrl);
		
    	}
	}
}
