/*
 * Counts app launches and stores the first launch date, then sets ProShopManager.isRatePrompt once
 * enough launches and enough days have passed and the prompt was not turned off.
 */
using UnityEngine;

public class RateApp : MonoBehaviour {

	
	public RateApp()
	{}
	// Use this for initialization
	void Start () {
	
		int appDontShow = (BowHunterMemory.GetAppRateDontShow() != 0 ? BowHunterMemory.GetAppRateDontShow() : 0);
		int appLaunchCount =(BowHunterMemory.GetAppLaunchCount() != 0 ? BowHunterMemory.GetAppLaunchCount() : 0);
		// The count goes up and is saved on each Start, before the threshold check below.
		appLaunchCount += 1;
		BowHunterMemory.SetAppLaunchCount(appLaunchCount);
		   		
		float appFirstLaunchedDate = (BowHunterMemory.GetAppFirstLaunchedDate() != 0 ? BowHunterMemory.GetAppFirstLaunchedDate() : 0);
		if(appFirstLaunchedDate == 0)
		{
			// ToOADate gives days as a number, so adding DAYS_UNTIL_PROMPT below adds whole days;
			// a first launch at day D with 3 days gives a prompt from D+3.
			appFirstLaunchedDate = (float)System.DateTime.Now.ToOADate();
			BowHunterMemory.SetAppFirstLaunchedDate(appFirstLaunchedDate);
		}
	  
		
		if(appLaunchCount >= Storage.LAUNCHES_UNTIL_PROMPT)
		{
		  // A stored non-zero value turns the prompt off for good, however many launches follow.
		  if(appDontShow == 0)
		   { 
			 if(System.DateTime.Now.ToOADate() >= appFirstLaunchedDate + Storage.DAYS_UNTIL_PROMPT)
			 {    
				ProShopManager.isRatePrompt = true;
				Debug.Log("Rate Prompt " + ProShopManager.isRatePrompt);
			 }
		  }
		}
		
	}
	
	// Update is called once per frame
	void Update () {
	
	}

}
