/*
 * Creates or logs in a player. Another script fills playerCreateUrl and raises createPlayer;
 * Update sends the request and, once it completes, reads the id from the response's data object
 * into BowHunterMemory. Whether an id arrives or the reply fails, keys are stored and the game
 * moves to the main menu through the loading scene. A counter that FixedUpdate advances while
 * loggingIn is set forces the same move after 150 physics steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class PlayerCreate : MonoBehaviour {
	
	
	
	public static string playerCreateUrl;
	
	public static bool createPlayer;
	
	private static int id;
	
	public static bool loggingIn;
	
	private int loginCounter;
	
	 
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	// Use this for initialization
	 
	void Start ()
	{
		
		playerCreateUrl = "";
		
		createPlayer = false;
		
	parseNow = false;
	
	dataCount = -1;
	
	
    loggingIn = false;
	
    loginCounter = 0;
	
	}
	 
	// Update is called once per frame
	 
	void Update ()
	{
	 
	 if(createPlayer == true)
	 {
		  playerCreateUrl = Uri.EscapeUriString(playerCreateUrl);
		 
		 www = new WWW(playerCreateUrl);
		 
		 createPlayer = false;
	 }
	if(www != null)
	 if(parseNow == false && www.isDone == true)
	 {
		 
		 print(www.text.ToString());
	
	  parseNow = true;
	
	  JSON = www.text.ToString();
	
     j = new JSONObject(JSON);
	
     dict = Json.Deserialize(JSON) as IDictionary;
	 
	 // An error field, text that is not a JSON object, or a data value that is not an object all
	 // count as failure and still go on to the main menu.
	 if(j.GetField("error")!= null || dict == null || !(dict["data"] is IDictionary))
	  {
		 
		  Debug.Log("isError");
		  
		  LogoSponsorScript.StoreKeys();
		  
			LoadingScene.levelName = "MainMenu";
			
			Resources.UnloadUnusedAssets();
			
			Application.LoadLevel("LoadingScene");
	}
	 else{
		 
		  IDictionary data = dict["data"] as IDictionary;  
	  
	   Debug.Log("List Count "+data.Count);
	  
	   
	   foreach(object playerx in data.Keys)
			 {
				 
				 if(data[playerx] != null)
				 {
	  if(playerx.ToString() == "id")
	  {
		
		id = int.Parse(data[playerx].ToString());
	   
	   Debug.Log("id "+id);
			
			BowHunterMemory.SetPlayerID(id);
			
		
		
		LogoSponsorScript.StoreKeys();
			
			LoadingScene.levelName = "MainMenu";
			
			Resources.UnloadUnusedAssets();
			
			Application.LoadLevel("LoadingScene");
	  }
	  }
	  }
	  
	  }
	 }
	  
	  // With Unity's default fixed step of 0.02 s, 150 steps is about 3 seconds.
	  if(loginCounter == 150)
	  {
		LogoSponsorScript.StoreKeys();
		
			LoadingScene.levelName = "MainMenu";
			
			Resources.UnloadUnusedAssets();
			
			Application.LoadLevel("LoadingScene");  
	  }
	}
	
	 void FixedUpdate()
	 { 
      if(loggingIn == true)
		{
		loginCounter ++;
		}
	 
	 }
}
