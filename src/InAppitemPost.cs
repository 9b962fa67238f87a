/*
 * Sends a GET to bankDetailsUrl once postBankDetails is set, the player ID is nonzero and the web
 * connection flag is up; the reply is never read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class InAppitemPost : MonoBehaviour {
	
	public static string bankDetailsUrl;
	
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static bool postBankDetails;
	
	
	// Use this for initialization
	
	void Start () 
	{
		
		
	}
	
	
	
	// Update is called once per frame
	
	void Update () 
	{
		
	// Until all three conditions hold, the flag stays raised and the request waits for a later
	// frame.
	if(postBankDetails == true)
	 if(BowHunterMemory.GetPlayerID() != 0)
	 if(CheckInternetConnection.connectedOnWeb == true)
	 {
			
			postBankDetails = false;
	
			bankDetailsUrl = Uri.EscapeUriString(bankDetailsUrl);
			
		www = new WWW(bankDetailsUrl);
		
    	}
	}
}
