using UnityEngine;
using System.Collections;
using Facebook;
using System;
using System.Collections.Generic;

/*
 * Description: This class handles functionality of Trophy Room Scene
*/

public class TrophyRoomScript : MonoBehaviour
{
	
	// Deer Resources
	public GameObject[] PositionGlow ;	  // To hold 7 position glow effects

	/// <summary>
	/// Positions 1 to 7 take a head or a head with antlers; positions 8 to 10 take a head only and
	/// open the head list instead.
	/// </summary>
	public GameObject[] positions ; // To hold 10 positions

	
	/// <summary>
	/// Update selects an item from these arrays with selectedItemIndex - 1, so index 1 maps to
	/// element 0 and values up to 11 land here.
	/// </summary>
	public GameObject[] position1DeerHeads; // To hold 11 heads of deer to be displayed at position one
	public GameObject[] position2DeerHeads; // To hold 11 heads of deer to be displayed at position two
	public GameObject[] position3DeerHeads; // To hold 11 heads of deer to be displayed at position three
	public GameObject[] position4DeerHeads; // To hold 11 heads of deer to be displayed at position four
	public GameObject[] position5DeerHeads; // To hold 11 heads of deer to be displayed at position five
	public GameObject[] position6DeerHeads; // To hold 11 heads of deer to be displayed at position six
	public GameObject[] position7DeerHeads; // To hold 11 heads of deer to be displayed at position seven
	public GameObject[] position8DeerHeads; // To hold 11 heads of deer to be displayed at position eight
	public GameObject[] position9DeerHeads; // To hold 11 heads of deer to be displayed at position nine
	public GameObject[] position10DeerHeads; // To hold 11 heads of deer to be displayed at position ten
	
	/// <summary>
	/// Start clears these in the same loop as the head arrays, indexed up to
	/// position1DeerHeads.Length, so each must be at least that long.
	/// </summary>
	public GameObject[] position1DeerAntlers ; // To hold 7 heads of deer with antlers to be displayed at position one
	public GameObject[] position2DeerAntlers ; // To hold 7 heads of deer with antlers to be displayed at position two 
	public GameObject[] position3DeerAntlers ; // To hold 7 heads of deer with antlers to be displayed at position three 
	public GameObject[] position4DeerAntlers; // To hold 7 heads of deer with antlers to be displayed at position four 
	public GameObject[] position5DeerAntlers ; // To hold 7 heads of deer with antlers to be displayed at position five
	public GameObject[] position6DeerAntlers; // To hold 7 heads of deer with antlers to be displayed at position six
	public GameObject[] position7DeerAntlers ; // To hold 7 heads of deer with antlers to be displayed at position seven
	
	/// <summary>
	/// Set when the player clicks a slot and cleared when a deer is picked; while set, that slot is
	/// skipped when choosing which glow to show.
	/// </summary>
	private bool isPosition1 = false ; // To hold if camera is clicked on posiion 1 or not
	private bool isPosition2 = false ; // To hold if camera is clicked on posiion 2 or not
	private bool isPosition3 = false ; // To hold if camera is clicked on posiion 3 or not
	private bool isPosition4 = false ; // To hold if camera is clicked on posiion 4 or not
	private bool isPosition5 = false ; // To hold if camera is clicked on posiion 5 or not
	private bool isPosition6 = false ; // To hold if camera is clicked on posiion 6 or not
	private bool isPosition7 = false ; // To hold if camera is clicked on posiion 7 or not
	private bool isPosition8 = false ; // To hold if camera is clicked on posiion 8 or not
	private bool isPosition9 = false ; // To hold if camera is clicked on posiion 9 or not
	private bool isPosition10 = false ; // To hold if camera is clicked on posiion 10 or not
	
	public Texture head ; // To hold head texture
	public Texture headAntlers ; // To hold head & antlers texture
   
	// Common 
	public static int selectedItemIndex  ; // To display selected item
	/// <summary>
	/// Set by the list buttons elsewhere; Update reads it together with the position flags to mount
	/// the chosen trophy, then resets it.
	/// </summary>
	public static bool buttonClicked  ; // To hold if button is clicked or not from head_antler list or head list
	public static bool isFacebookTrophy ; // To hold if clicked on facebook trophy button or not
	
	private bool isHeadAntlers = false ; // To hold if head and antlers are selected or only head
	public tk2dTextMesh playerName ; // To hold player Name
	public Camera camera; // To hold main camera
	public GameObject headAntlerList ; // To hold head and antler list
	public GameObject headAntlerListScrollableArea ; // To hold scrollable area of head and antler list
	public GameObject headList ; // To hold head list
	public GameObject headListScrollableArea ; // To hold scrollable area of head list

	
	protected Texture2D lastResponseTexture;
	protected string lastResponse = string.Empty;
	
	// Share content by pressing button with facebook
	public static bool closeHead_Antler ; // To hold if close button is pressed for head_antler list
	public static bool closeHead ; // To hold if close button is pressed for head list
	
	public GameObject FacebookButton ; // To hold facebook button
	public GameObject BottomBar ; // To hold bottom bar
	public GameObject BackButton ; // To hold back button
	
	public GameObject FacebookImageSharePrompt ;
	public static bool close_facebook_prompt;
	
	public GameObject[] HeadAndAntlers ; // To hold head and antler which player can see on screen
	public GameObject[] Antlers ; // To hold antlers which player can see on screen
	public GameObject[] Heads ;
	
	public int unlocked_head;
	public int unlocked_headonly;
	public int level_cleared;
	
	private Texture2D tex ;
	public GameObject PhotoFrame ;
	
	private int width = 0 ;
	private int height = 0 ;


	// Use this for initialization
	/*
	 * 
	 * Description: This function initializes variables and components 
	 *
	*/
	void Start () {

		
		// Set Use GUI layout to false
		useGUILayout =false;

		// Keeps the screen from dimming while the trophy room is open.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;

		width=Screen.width ; // get width of screen
		height=Screen.height ; // get height of screen
		// The capture buffer is sized once from the screen at start; ReadPixels later copies
		// exactly this width and height.
		tex = new Texture2D(width, height, TextureFormat.RGB24, false); // Create a texture of screen size

		// A saved value of 0 is treated as 1, so a fresh or reset save still unlocks the first
		// trophy.
		if(PlayerPrefs.HasKey("BowHunter_ProgressionHuntNumberR3") == true)
			level_cleared = (BowHunterMemory.GetProgressionhuntNumberR3()== 0?1:BowHunterMemory.GetProgressionhuntNumberR3());
		else level_cleared = 1;
		// The ranges are contiguous and end open at 26, so exactly one branch sets the counts; for
		// example level 10 falls in 9 to 11 and unlocks 3 trophies.
		if(level_cleared>=1 && level_cleared <4)
		{
			unlocked_head=1;
			unlocked_headonly=1;
		}
		if(level_cleared>=4 && level_cleared<9)
		{
			unlocked_head=2;
			unlocked_headonly=2;
		}
		if(level_cleared>=9 && level_cleared<12)
		{
			unlocked_head=3;
			unlocked_headonly=3;
		}
		if(level_cleared>=12 && level_cleared<15)
		{
			unlocked_head=4;
			unlocked_headonly=4;
		}
		if(level_cleared>=15 && level_cleared<21)
		{
			unlocked_head=5;
			unlocked_headonly=5;
		}
		if(level_cleared>=21 && level_cleared<26)
		{
			unlocked_head=6;
			unlocked_headonly=6;
		}
		if(level_cleared>=26)
		{
			unlocked_head=7;
			unlocked_headonly=7;
		}

		// Only the first unlocked_head list entries are shown, so HeadAndAntlers, Antlers and
		// Heads need at least 7 elements.
		for(int i=0 ; i< unlocked_head ; i++ )
		{
			HeadAndAntlers[i].SetActive(true);
			Antlers[i].SetActive(true);
		}
		for(int i=0 ; i< unlocked_headonly; i++ )
		{
			Heads[i].SetActive(true);
		}
			
	
		// The scroll length is tuned per count so the list stops at the last visible entry; Start
		// only ever yields 1 to 7, so cases 8 to 11 are not reached from here.
		switch (unlocked_head)
		{
			case 1: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =0.9758879f;break;}
			case 2: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =1.720039f;break;}
			case 3: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =2.289096f;break;}
			case 4: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =2.832162f;break;}
			case 5: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =3.441053f;break;}
			case 6: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =4.082858f;break;}
			case 7: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =4.708206f;break;}
			case 8: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =5.317097f;break;}
			case 9: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =5.843704f;break;}
			case 10: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =6.501965f;break;}
			case 11: { headAntlerListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =7.028574f;break;}
		}
	
		switch (unlocked_headonly)
		{
			case 1: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =1.15614f;break;}
			case 2: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =1.902334f;break;}
			case 3: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =2.634598f;break;}
			case 4: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =3.298211f;break;}
			case 5: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =3.961825f;break;}
			case 6: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =4.671205f;break;}
			case 7: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =5.311936f;break;}
			case 8: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =6.021316f;break;}
			case 9: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =6.799345f;break;}
			case 10: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =7.462959f;break;}
			case 11: { headListScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength =8.10369f;break;}
		}
	
		closeHead_Antler = false; // Initilize close as false
		closeHead = false; // Initilize close as false
		close_facebook_prompt = false;
		isFacebookTrophy = false; // Initilize facebook button click as false
		isPosition1 = false; // Initilize selected button as false
		isPosition2 = false; // Initilize selected button as false
		isPosition3 = false; // Initilize selected button as false
		isPosition4 = false; // Initilize selected button as false
		isPosition5 = false; // Initilize selected button as false
		isPosition6 = false; // Initilize selected button as false
		isPosition7 = false; // Initilize selected button as false
		isPosition8 = false; // Initilize selected button as false
		isPosition9 = false; // Initilize selected button as false
		isPosition10 = false; // Initilize selected button as false
		isHeadAntlers = false; // Initilize selected button as false
		
		
		
		// Every slot starts empty, which also means the first glow (nextPos 0) lights on the first
		// frame.
		for(int i=0 ; i < position1DeerHeads.Length ; i++)
		{
			// Deers heads
			position1DeerHeads[i].SetActive(false) ;
			position2DeerHeads[i].SetActive(false) ;
			position3DeerHeads[i].SetActive(false) ;
			position4DeerHeads[i].SetActive(false) ;
			position5DeerHeads[i].SetActive(false) ;
			position6DeerHeads[i].SetActive(false) ;
			position7DeerHeads[i].SetActive(false) ;
			position8DeerHeads[i].SetActive(false) ;
			position9DeerHeads[i].SetActive(false) ;
			position10DeerHeads[i].SetActive(false) ;
			
			// Deer Antlers
			position1DeerAntlers[i].SetActive(false) ;
			position2DeerAntlers[i].SetActive(false) ; 
			position3DeerAntlers[i].SetActive(false) ; 
			position4DeerAntlers[i].SetActive(false) ; 
			position5DeerAntlers[i].SetActive(false) ; 
			position6DeerAntlers[i].SetActive(false) ; 
			position7DeerAntlers[i].SetActive(false) ; 
		}
		
		// The name is read from storage up to three times; an empty or null name falls back to the
		// default owner label.
		if(BowHunterMemory.GetPlayerName() != null && BowHunterMemory.GetPlayerName() != string.Empty)
			playerName.text = BowHunterMemory.GetPlayerName() + "'s";
		else 
			playerName.text = "Wild Bill's";
		headAntlerList.SetActive(false); // Deactivate Head Antler List
		headList.SetActive(false); // Deactivate Head List
		selectedItemIndex = 0;
		buttonClicked = false;
		
	} // End of Start function
	
	// To call Facebook's SDK init function
	
	void CallFBInit()
	{

		// Check if FB is not initialized
		if (!FB.IsInitialized) 
		{
			// Initialize FB
			FB.Init(OnInitComplete, OnHideUnity, null);
		}
	} // End of CallFBInit function
	/*
	 * 
	 * Description: This function is called if FB is successfully initialized
	 *
	*/
	void OnInitComplete() {} 
	
	/*
	 * 
	 * Description: This function is used in initialization of FB
	 *
	*/	
	void OnHideUnity(bool isGameShown) 
	{
	} // End of OnHideUnity function

	// To call Facebook's SDK Login function
	void CallFBLogin()
	{
		// Check if fb is not logged in
		if (!FB.IsLoggedIn) 
		{
			// The callback only records a status string; nothing here retries the share after a
			// login completes.
			FB.Login("email,publish_actions",LoginCallback);
		}
	} // End of CallFBLogin() function
	
	void LoginCallback(FBResult result) {

		if (result.Error != null)
			lastResponse = "Error Response:\n" + result.Error;
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
		}
		else
		{
			lastResponse = "Login was successful!";
		}
	}

	void CallFBLogout()
	{
		FB.Logout();
	} // End of CallFBLogout function


	
	/// <summary>
	/// Checks run in order Error, Text, Texture, so an error wins even when a body or texture came
	/// back.
	/// </summary>
	protected void Callback(FBResult result)
	{
		lastResponseTexture = null;

		if (!String.IsNullOrEmpty(result.Error))
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!String.IsNullOrEmpty(result.Text))
		{
			lastResponse = "Success Response:\n" + result.Text;
		}
		else if (result.Texture != null)
		{
			lastResponseTexture = result.Texture;
			lastResponse = "Success Response: texture\n";
		}
		else
		{
			lastResponse = "Empty Response\n";
		}
	} // End of Callback function
	
	IEnumerator ShowSharePrompt(float time) {
		yield return new WaitForSeconds(time);
		
		// The captured frame is shown in the frame so the player sees what will be posted before
		// confirming.
		PhotoFrame.renderer.material.mainTexture = tex;
		FacebookImageSharePrompt.SetActive(true);
		
	} // End of ShowSharePrompt function
	
	/// <summary>
	/// The short delay lets the prompt hide before upload; the PNG is encoded from the buffer
	/// captured earlier.
	/// </summary>
	IEnumerator ShareOnFacebook(float time) {
		
		yield return new WaitForSeconds(time);
		
		byte[] screenshot = tex.EncodeToPNG();
		var wwwForm = new WWWForm();
		
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Hello! This is my Trophy Room in BowHunter2015");
		
		
		// Login is asynchronous, so on the first share the second check usually still fails and
		// nothing is posted.
		if(!FB.IsLoggedIn)	CallFBLogin() ;
		if(FB.IsLoggedIn)	FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);
	} // End of ShareOnFacebook function
	
	
	/*
	 * 
	 * Description: This Take screenshot
	 *
	*/
	IEnumerator TakeScreenshot() {
		// ReadPixels must run after rendering finishes, otherwise it reads a partial frame.
		yield return new WaitForEndOfFrame();
	
		// Reads the Texture using pixels of Screen and apply that
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		
		if(tex != null)
		{
			// The buttons were hidden in Update so they stay out of the capture; they come back
			// only after ReadPixels.
			FacebookButton.SetActive(true);
			BottomBar.SetActive(true);
			BackButton.SetActive(true);
		}
		
		// Start Coroutine to show share prompt
		StartCoroutine(ShowSharePrompt(1.0f));
		
	} // End of TakeScreenshot function

	
	/*
	 * 
	 * Description: This functions checks if any deer is displayed at a position
	 *
	*/
	public bool GlowEffectStatus(GameObject[] PositionHead, GameObject[] PositionAntler, int glowNumber)
	{
		// Counts the visible trophies at a slot; glowNumber is not used. Returns true when at
		// least one head or antler piece is active.
		int Head_Status = 0 ;
		int Antler_Status = 0 ;
		
		for(int i=0 ; i< PositionHead.Length ; i++)
		{
			if(PositionHead[i].activeInHierarchy)
				Head_Status ++ ;
		}
		for(int i=0 ; i< PositionAntler.Length ; i++)
		{
			if(PositionAntler[i].activeInHierarchy)
				Antler_Status ++ ;
		}
		if(Head_Status == 0 && Antler_Status ==0)
			return false ;
		if(Head_Status >0 || Antler_Status >0)
			return true;	
		return false ;
		
	} // End of GlowEffectStatus function
	
	/// <summary>
	/// Value 0 lights the first glow; 2 to 8 mean slot nextPos - 1 is filled, lighting glow nextPos
	/// - 1, and 8 lights none.
	/// </summary>
	int nextPos = 0; // to hold the value of next position to be displayed
	
	
	/*
	 * 
	 * Description: Update function called after every frame to check headAntlerList & headList status and update FacebookButton accordingly
	 * This function also checks if player has clicked on any line position
	 * If player has clicked on any position it checks if co  responding position is true and then checks if that position contains a deer
	 * depending on above mentioned conditions it changes the corresponding boolean values
	 * 
	 * 
	*/	
	void Update ()
	{
		// Check to activate or deactivate Trophy Room Glow effect 
		
		if(nextPos == 0)
		{
			// Every glow is set each frame, so exactly one shows at a time, or none once nextPos
			// is 8.
			PositionGlow[0].SetActive(true) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}
		
		if(nextPos == 2)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(true) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}	
		if(nextPos == 3)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(true) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}	
		if(nextPos == 4)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(true) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}	
		if(nextPos == 5)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(true) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}	
		if(nextPos == 6)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(true) ;
			PositionGlow[6].SetActive(false) ;
		}	
		if(nextPos == 7)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(true) ;
		}	
		if(nextPos == 8)
		{
			PositionGlow[0].SetActive(false) ;
			PositionGlow[1].SetActive(false) ;
			PositionGlow[2].SetActive(false) ;
			PositionGlow[3].SetActive(false) ;
			PositionGlow[4].SetActive(false) ;
			PositionGlow[5].SetActive(false) ;
			PositionGlow[6].SetActive(false) ;
		}	
	
			// Check if player has still not checked position1
			if(isPosition1 == false) 
			{
				// Checks run in slot order and each later hit overwrites nextPos, so the glow
				// moves past the highest filled slot among 1 to 7.
				bool getStatus = GlowEffectStatus(position1DeerHeads, position1DeerAntlers, 0) ;
				if(getStatus == true)  nextPos = 2 ;
			}
		
			// Check if player has still not checked position2
			if(isPosition2 == false) 
			{
				bool getStatus = GlowEffectStatus(position2DeerHeads, position2DeerAntlers, 1) ;
				if(getStatus == true)  nextPos = 3 ;
			}
		
		
			// Check if player has still not checked position3
			if(isPosition3 == false) 
			{
				bool getStatus = GlowEffectStatus(position3DeerHeads, position3DeerAntlers, 2) ;
				if(getStatus == true)  nextPos = 4 ;
			}



			// Check if player has still not checked position4
			if(isPosition4 == false) 
			{
				bool getStatus = GlowEffectStatus(position4DeerHeads, position4DeerAntlers, 3) ;
				if(getStatus == true)  nextPos = 5 ;
			}
		
		
			// Check if player has still not checked position5
			if(isPosition5 == false) 
			{
				bool getStatus = GlowEffectStatus(position5DeerHeads, position5DeerAntlers, 4) ;
				if(getStatus == true)  nextPos = 6 ;
			}
		
			// Check if player has still not checked position6
			if(isPosition6 == false) 
			{
				bool getStatus = GlowEffectStatus(position6DeerHeads, position6DeerAntlers, 5) ;
				if(getStatus == true)  nextPos = 7 ;
			}
			// Check if player has still not checked position7
			if(isPosition7 == false) 
			{
				bool getStatus = GlowEffectStatus(position7DeerHeads, position7DeerAntlers, 6) ;
				if(getStatus == true)  nextPos = 8 ;
			}
		
		
		// Update Head Antler List status depending on close value
		if(closeHead_Antler)
		{
			// The close flags are set from outside and consumed here once, so a single press hides
			// its list for one frame's check.
			closeHead_Antler = false ;
			headAntlerList.SetActive(false) ;
			isPosition1 = isPosition2 = isPosition3 = isPosition4 = isPosition5 = isPosition6 = isPosition7 = false ;
		}	
		
		// Update Head List status depending on close value
		if(closeHead)
		{
			closeHead = false ;
			headList.SetActive(false);
			isPosition8 = isPosition9 = isPosition10 = false ;
		}
			
		
		// If head list or head antler list is showing on screen hide facebook button, else show it
		if(headAntlerList.activeInHierarchy || headList.activeInHierarchy)
		{
			FacebookButton.SetActive(false) ;
		}
		else
		{
			FacebookButton.SetActive(true) ;
		}
		
		/*
			Facebook Share Trophy code
		*/
		
		
		// Check if fb button is clicked
		if(isFacebookTrophy && CheckInternetConnection.connectedOnWeb)
		{
			CallFBInit() ;
			isFacebookTrophy = false ;
			FacebookButton.SetActive(false) ;
			BottomBar.SetActive(false) ;
			BackButton.SetActive(false) ;
			// The bars are hidden before the capture coroutine waits for end of frame, so they are
			// absent from the screenshot.
			StartCoroutine(TakeScreenshot()) ;
		}
		else if(isFacebookTrophy)
		{
			isFacebookTrophy = false ;
		}
		
		if(close_facebook_prompt)
		{
			close_facebook_prompt = false ;
			FacebookImageSharePrompt.SetActive(false);
			StartCoroutine(ShareOnFacebook(0.5f)) ;
			
		}	
		
		
		/*
			Slots Code
		*/
		
		// If Left mouse button is clicked
		if(Input.GetMouseButtonDown(0))
		{
			RaycastHit hit; // To hold hit value
			Ray ray  = camera.ScreenPointToRay(Input.mousePosition); // To hold point which is clicked by player on the screen
			
			// Slot clicks are ignored while a list is open or a pick is pending, so only one slot
			// can be awaiting a choice.
			if(Physics.Raycast(ray,out hit,1000) && buttonClicked == false)
			{
				if(!headAntlerList.activeInHierarchy && !headList.activeInHierarchy && !isFacebookTrophy)
				{	
					// Check if clicked gameObject is Position1
					if(hit.collider.transform.gameObject.name == "Position1")
					{
						isPosition1 = true ; // set flag true
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position2
					else if(hit.collider.transform.gameObject.name == "Position2")
					{
						isPosition2 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position3
					else if(hit.collider.transform.gameObject.name == "Position3")
					{
						isPosition3 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position4
					else if(hit.collider.transform.gameObject.name == "Position4")
					{
						isPosition4 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position5
					else if(hit.collider.transform.gameObject.name == "Position5")
					{
						isPosition5 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position6
					else if(hit.collider.transform.gameObject.name == "Position6")
					{
						isPosition6 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position7
					else if(hit.collider.transform.gameObject.name == "Position7")
					{
						isPosition7 = true ; // set flag
						isHeadAntlers = true ; // set flag
						headAntlerList.SetActive(true); // Activate head antler list
					}
					// Check if clicked gameObject is Position8
					else if(hit.collider.transform.gameObject.name == "Position8")
					{
						isHeadAntlers = false ; // set flag
						isPosition8 = true ; // set flag
						headList.SetActive(true); // Activate head list
					}
					// Check if clicked gameObject is Position9
					else if(hit.collider.transform.gameObject.name == "Position9")
					{
						isHeadAntlers = false ; // set flag
						isPosition9 = true ; // set flag
						headList.SetActive(true); // Activate head list
					}
					// Check if clicked gameObject is Position10
					else if(hit.collider.transform.gameObject.name == "Position10")
					{
						isHeadAntlers = false ; // set flag
						isPosition10 = true ; // set flag
						headList.SetActive(true); // Activate head list
					}
				}
			} // End of if
		} // End of if mouse button clicked
		
		
		// Check if Position1 is selected and any deer is clicked 
		if(isPosition1 && buttonClicked)
		{
			isPosition1 = false ; // set position1 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false ;
			
			// Iterate through every deer
			for(int i=0; i< position1DeerHeads.Length ;i ++)
			{
				position1DeerHeads[i].SetActive(false);
				position1DeerAntlers[i].SetActive(false);
			}
			// Values 1 to 11 choose a plain head; 12 and above choose an antler entry, so 12 gives
			// antler element 0.
			if(selectedItemIndex <= 11)
				position1DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position1DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position2 is selected and any deer is clicked 
		else if(isPosition2 && buttonClicked)
		{
			isPosition2 = false ; // set position 2 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position2DeerHeads.Length ;i ++)
			{
				position2DeerHeads[i].SetActive(false);
				position2DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position2DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position2DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position3 is selected and any deer is clicked 
		else if(isPosition3 && buttonClicked)
		{
			isPosition3 = false ;  // set position 3 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position3DeerHeads.Length ;i ++)
			{
				position3DeerHeads[i].SetActive(false);
				position3DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position3DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position3DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position4 is selected and any deer is clicked 
		else if(isPosition4 && buttonClicked)
		{
			isPosition4 = false ;  // set position 4 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position4DeerHeads.Length ;i ++)
			{
				position4DeerHeads[i].SetActive(false);
				position4DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position4DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position4DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position5 is selected and any deer is clicked 
		else if(isPosition5 && buttonClicked)
		{
			isPosition5 = false ;  // set position 5 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position5DeerHeads.Length ;i ++)
			{
				position5DeerHeads[i].SetActive(false);
				position5DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position5DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position5DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position6 is selected and any deer is clicked 
		else if(isPosition6 && buttonClicked)
		{
			isPosition6 = false ;  // set position 6 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position6DeerHeads.Length ;i ++)
			{
				position6DeerHeads[i].SetActive(false);
				position6DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position6DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position6DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position7 is selected and any deer is clicked 
		else if(isPosition7 && buttonClicked)
		{
			isPosition7 = false ;  // set position 7 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position7DeerHeads.Length ;i ++)
			{
				position7DeerHeads[i].SetActive(false);
				position7DeerAntlers[i].SetActive(false);
			}
			if(selectedItemIndex <= 11)
				position7DeerHeads[(selectedItemIndex)-1].SetActive(true);
			else
				position7DeerAntlers[(selectedItemIndex)-12].SetActive(true);
		}
		// Check if Position8 is selected and any deer is clicked 
		else if(isPosition8 && buttonClicked)
		{
			isPosition8 = false ;  // set position 8 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false;
			
			// Iterate through every deer
			for(int i=0; i< position8DeerHeads.Length ;i ++)
			{
				position8DeerHeads[i].SetActive(false);
			}
			// Slots 8 to 10 have no antler arrays, so the index must be a plain head in 1 to 11.
			position8DeerHeads[(selectedItemIndex)-1].SetActive(true);
		}

		else if(isPosition9 && buttonClicked)
		{
			isPosition9 = false ;  // set position 9 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false ;
			
			// Iterate through every deer
			for(int i=0; i< position9DeerHeads.Length ;i ++)
			{
				position9DeerHeads[i].SetActive(false);
			}
			position9DeerHeads[(selectedItemIndex)-1].SetActive(true);
		}
		
		else if(isPosition10 && buttonClicked)
		{
			isPosition10 = false ;  // set position10 flag
			headAntlerList.SetActive(false) ; // remove all lists from  screen
			headList.SetActive(false);
			buttonClicked = false ;
			
			// Iterate through every deer
			for(int i=0; i< position10DeerHeads.Length ;i ++)
			{
				position10DeerHeads[i].SetActive(false);
			}
			position10DeerHeads[(selectedItemIndex)-1].SetActive(true);
		}
		
	} // End of Update function Slot Update
	
	/*
	 * 
	 * Description: This function checks if players closes or pauses game
	 * 
	*/	
	public void OnApplicationQuit()
	{
		// Check if energy level is less than 10
		if(ProShopManager.PlayerEnergyLevel < 10)
			ProShopManager.SetEndTime() ; // Set end time in memory
	}
	
	
	/*
	 * 
	 * Description: This function checks if players closes or pauses game
	 * 
	*/	
	public void OnPauseApplication()
	{
		// Check if energy level is less than 10
		if(ProShopManager.PlayerEnergyLevel < 10)
			ProShopManager.SetEndTime() ; // Set end time in memory
	}
	
	void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
			OnPauseApplication() ;
	}
	/*
	 * 
	 * Description: This function checks if players closes or pauses game
	 * 
	*/	
	public void OnApplicationFocus(bool focusStatus)
	{
		
		// Check if application lost focus
		if(!focusStatus)
		{
			// Unlike quit and pause, losing focus records the end time whatever the energy level.
			ProShopManager.SetEndTime() ; // Set end time in memory
		}
	}
} // End of Class
