/*
 * Asks the server at startup whether a newer build exists and where to get it. Start sends one
 * fixed request, and Update parses the reply once it completes. It sets updateAvailable when the
 * data object's message contains Success, and copies path into both the static path field and
 * Storage.APP_UPDATE_URL. parsingComplete becomes true after any completed reply, including
 * errors, so readers must also check updateAvailable.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class VersionChecker : MonoBehaviour {
	
	private string JSON;
	
	private string versionControl_url;
	
	private WWW www;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static int listCount;
	
	public static bool parsingComplete = false;
	
	public static bool updateAvailable;
	
	public static string path =string.Empty;
	
	 
	// Use this for initialization
	 
	void Start ()
	{
	
	// Every field of the request is a literal, so the same query is sent on every launch.
	versionControl_url = "http://scores.example/admin/versions/check?json={\"data\":[{\"version\":\"1.3\",\"type\":\"IOS\",\"apikey\":\"YOUR_API_KEY\",\"year\":\"2017\"}]}";  
	
	versionControl_url = Uri.EscapeUriString(versionControl_url);
	
	parseNow = false;
	
	parsingComplete = false;
	
	updateAvailable = false;
	
	
	www = new WWW(versionControl_url);
	
	}
	 
	// Update is called once per frame
	 
	void Update ()
	{
	 
	if(www != null)
	 if(parseNow == false && www.isDone == true)
	 {
	
	  parseNow = true;
		
	  JSON = www.text.ToString();
	
     j = new JSONObject(JSON);
	
     dict = Json.Deserialize(JSON) as IDictionary;
	 
	  if(dict == null || j.GetField("error")!= null)
	  {
		 
		  Debug.Log("isError");
	  }
	 else{
		  
		  IDictionary  data = dict["data"] as IDictionary;  
	  
	  	  if(data != null)
	  	  foreach(object versions in data.Keys)
			 {
				 
				 if(data[versions] != null)
				 {
	 if(versions.ToString() == "message")
	  {
	   // Contains is case-sensitive and matches anywhere in the message, so any message containing
	   // Success counts.
	   if(data[versions].ToString().Contains("Success"))
	   {
		   updateAvailable = true;
	   }
	   else
	   {
		   updateAvailable = false;
	   }
	  }
	  if(versions.ToString() == "path")
	  {
	    path = data[versions].ToString();
		
		Storage.APP_UPDATE_URL = path;
		
	  }
				 }
			 }
	  }
		  
		  parsingComplete = true;
	 
	 }
	}

}
