/*
 * Posts a snapshot of the player's progress when postPlayerDetails is raised, the player ID is
 * nonzero and the connection flag is up. The whole record is packed as JSON into the json query
 * parameter of a GET. Its values are read at send time from BowHunterMemory, PlayerPrefs and
 * ProShopManager. The reply is never read.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using MiniJSON;

public class PlayerDetailsPost : MonoBehaviour {
	
	public static string playerDetailsUrl;
	
	private WWW www;
	
	private string JSON;
	
	private JSONObject j;
	
	private IDictionary dict;
	
	private bool parseNow;
	
	private int dataCount = -1;
	
	public static bool postPlayerDetails;
	
	
	// Use this for initialization
	 
	void Awake () 
	{
		
		// Clears the static flag in Awake, so a raise left over from a previous scene does not
		// send on load.
		postPlayerDetails = false;
		
	}
	
	
	
	// Update is called once per frame
	
	void Update () 
	{
		
		if(postPlayerDetails == true)
		 if(BowHunterMemory.GetPlayerID() != 0)
		 if(CheckInternetConnection.connectedOnWeb == true)
		 {
			
			 postPlayerDetails = false;
	
			// Every value is written as a quoted string, and several fields are fixed at 1 or 0
			// rather than read from state; modifyOn uses DateTime.Now's culture-dependent default
			// format.
			playerDetailsUrl = "http://scores.example//admin/api-player/update?json="+  "{\"data\":" +
			  					"[{" +
								"\"id\":\""+ BowHunterMemory.GetPlayerID() +"\"," +
								"\"xpPoint\":\""+ PlayerPrefs.GetInt("BowHunter_XPLevel") +"\"," +
								"\"totalPremiumCurrency\":\""+ BowHunterMemory.GetGold() +"\"," +
								"\"totalNormalCurrency\":\""+ BowHunterMemory.GetOBuck() +"\"," +
								"\"totalEnergy\":\""+ PlayerPrefs.GetInt("BowHunter_EnergyLevel") +"\"," +
								"\"current_region\":\""+ 1 +"\"," +
								"\"modifyOn\":\""+ System.DateTime.Now +"\"," +
								"\"progressionHuntNum\":\""+ BowHunterMemory.GetProgressionhuntNumberR3() +"\"," +
								"\"cashHuntNum\":\""+ ProShopManager.cash_hunt_numberR3 +"\"," +
								"\"invitationalHuntNum\":\""+ ProShopManager.Invitational_Hunt_NumberR3 +"\"," +
								"\"bowEquipped\":\""+ 1 +"\"," +
								"\"arrowEquipped\":\""+ 1 +"\"," +
								"\"sightEquipped\":\""+ 1 +"\"," +
								"\"stabilizerEquipped\":\""+ 1 +"\"," +
								"\"quiverEquipped\":\""+ 1 +"\"," +
								"\"opticsEquipped\":\""+ BowHunterMemory.GetOpticsEquipped() +"\"," +
								"\"dressPickId\":\""+ 1 +"\"," +
								"\"hairColorId\":\""+ BowHunterMemory.GetMaleHair() +"\"," +
								"\"skinColorId\":\""+ BowHunterMemory.GetMaleFace() +"\"," +
								"\"faceColorId\":\""+ BowHunterMemory.GetMaleFace() +"\"," + 
								"\"thermalBatteryCount\":\""+ ProShopManager.thermalBatteryCount +"\"," +
								"\"infraredBatteryCount\":\""+ 0 +"\"," +
								"\"rangefinderBatteryCount\":\""+ ProShopManager.rangeFinderBatteryCount +"\"," +
								"\"saltlickCount\":\""+ BowHunterMemory.GetSaltLickEquipped() +"\"," +
								"\"cornCount\":\""+ BowHunterMemory.GetCornEquipped() +"\"," +
								
								"\"apikey\":\"YOUR_API_KEY\"}]}";
	
			// Escaping turns the spaces, quotes and braces of the JSON into percent codes so the
			// URL is valid, and the server must decode the json parameter.
			playerDetailsUrl = Uri.EscapeUriString(playerDetailsUrl);
			
		www = new WWW(playerDetailsUrl);
		
		}
	}
}
