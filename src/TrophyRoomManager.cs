/*
 * Drives the trophy room screen. Start fills the hunt, badge and equipped-item labels from saved
 * progress and from TrophyRoomListInit's static lists, and it shows as many head and antler
 * entries as progress unlocks. Update polls static flags set by other scripts: a base click opens
 * the list and selects PlacedObj, and a chosen sprite is placed and saved for its slot. The
 * Facebook flag starts a chain of screenshot, share prompt, login and photo upload.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

public class TrophyRoomManager : MonoBehaviour 
{
	public tk2dTextMesh totalGold;
	public tk2dTextMesh totalCash;
	public tk2dTextMesh currentHunt;
	public tk2dTextMesh currentBow;
	public tk2dTextMesh currentArrow;
	public tk2dTextMesh currentSight;
	public GameObject BowImage;
	public GameObject ArrowImage;
	public GameObject SightImage;
	public int[] BowSprites; 

	/// <summary>
	/// Stays false until the first slot click; until then glow_number keeps its Inspector value.
	/// </summary>
	private bool first_time_glow;
	public int glow_number;
	public GameObject Glow1;
	public GameObject Glow2;
	public GameObject Glow3;
	public GameObject Glow4;
	public GameObject Glow5;
	public GameObject Glow6;

	/// <summary>
	/// Per-slot filled state, recomputed every Update from the slot's sprite id.
	/// </summary>
	private bool place1filled = false;
	private bool palce2filled = false;
	private bool place3filled = false;
	private bool place4filled = false;
	private bool place5filled = false;
	private bool place6filled = false;

	/// <summary>
	/// Click flags set by other scripts; Update clears all six of them together.
	/// </summary>
	public static bool Place1Clicked = false;
	public static bool Place2Clicked = false;
	public static bool Place3Clicked = false;
	public static bool Place4Clicked = false;
	public static bool Place5Clicked = false;
	public static bool Place6Clicked = false;
	public GameObject[] Obj;
	public GameObject PlacedObj;
	public GameObject HeadAntlerScrollBar;
	public GameObject ScrollableArea;

	public static bool ShowList = false;
	public int unlocked_head;
	public int level_cleared;
	public GameObject[] HeadAndAntlers;
	public GameObject[] Antlers;
	public static int ClickedHeadNumber;
	public static int ClickedAntlerNumber;

	public static bool HeadClicked = false;
	public static bool AntlerClicked = false;
	
	/// <summary>
	/// Set together with spriteId by another script to ask for that sprite to be placed on
	/// PlacedObj; Update consumes it.
	/// </summary>
	public static bool ChangeHeadAntlerImage = false; 
	public static int spriteId; 
	/// <summary>
	/// 1-based number of the clicked base. 0 leaves PlacedObj unchanged.
	/// </summary>
	public static int clickedBaseNumber = 0;

	public tk2dTextMesh playerName;
	public static bool isFacebookTrophy = false;

	protected Texture2D lastResponseTexture = null;
	public GameObject FacebookImageSharePrompt;
	public GameObject FacebookButton;
	public GameObject BottomBar;
	public GameObject BackButton;
	public static bool close_facebook_prompt = false;

	/// <summary>
	/// Screen-sized capture target shared by the screenshot, prompt and upload coroutines.
	/// </summary>
	Texture2D tex;
	public GameObject PhotoFrame;
	int width, height;

	int level;
	public GameObject  PlayerBadge;
	public List<int> BadgeID;

	public int currentBowNumber;
	public int currentArrowNumber;
	public int currentSightNumber;
	public int currentCamoNumber;
	public int currentUtilityNumber;
	protected string lastResponse = string.Empty;



	/// <summary>
	/// Starts SDK initialisation only while the SDK reports it is not initialised.
	/// </summary>
	private void CallFBInit()
	{
		if (!FB.IsInitialized)
		{
			FB.Init(OnInitComplete, OnHideUnity);
		}
	}
	private void OnInitComplete()
	{
	}
	private void OnHideUnity(bool isGameShown)
	{
	}

	private void CallFBLogin()
	{
		print("call fb login");
		if (!FB.IsLoggedIn) 
		{
			FB.Login("email,publish_actions", LoginCallback);
		}
	}

	/// <summary>
	/// Records the outcome in lastResponse. On success it restarts ShareOnFacebook after 0.1
	/// seconds, and that run finds the user logged in and posts the photo.
	/// </summary>
	private void LoginCallback(FBResult result)
	{
		print("login call back");
		if (result.Error != null)
		{
			lastResponse = "Error Response:\n" + result.Error;
		}
		else if (!FB.IsLoggedIn)
		{
			lastResponse = "Login cancelled by Player";
		}
		else
		{
			lastResponse = "Login was successful!";
			StartCoroutine(ShareOnFacebook(0.1f));
		}

		print("last response " + lastResponse);
	}

	private void CallFBLogout()
	{
		FB.Logout();
	}

	/// <summary>
	/// Result handler for the photo upload. It checks error, then text, then texture, and stores
	/// the first that applies.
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
	}

	/// <summary>
	/// Waits for the end of the frame so the whole rendered screen can be read into tex. It then
	/// shows the bottom bar and back button again and opens the share prompt one second later.
	/// </summary>
	private IEnumerator TakeScreenshot()
	{
		yield return new WaitForEndOfFrame();
		tex.ReadPixels(new Rect(0, 0, width, height), 0, 0);
		tex.Apply();
		if(tex != null)
		{
			BottomBar.SetActive(true);
			BackButton.SetActive(true);
		}
		StartCoroutine(ShowSharePrompt (1));

	}

	private IEnumerator ShowSharePrompt(float time)
	{
		yield return new WaitForSeconds(time);
		PhotoFrame.renderer.material.mainTexture = tex;
		FacebookImageSharePrompt.SetActive(true);
		
	}

	/// <summary>
	/// Builds a PNG upload form from tex. It posts only if already logged in; otherwise it starts a
	/// login, and LoginCallback runs this coroutine again after a successful login.
	/// </summary>
	private IEnumerator ShareOnFacebook(float time)
	{
		FacebookButton.SetActive(true);
		yield return new WaitForSeconds(time);
		byte[] screenshot = tex.EncodeToPNG();
		
		WWWForm wwwForm = new WWWForm();
		wwwForm.AddBinaryData("image", screenshot, "InteractiveConsole.png");
		wwwForm.AddField("message", "Hello! This is my Trophy Room in BowHunter2017");
		
		print("start sharing");
		
		if (!FB.IsLoggedIn)
		{
			CallFBLogin();
		} 
		
		if(FB.IsLoggedIn)
		{
			print("share on fb");
			FB.API("me/photos", Facebook.HttpMethod.POST, Callback, wwwForm);    
		}
		

		
	}

	// Use this for initialization
	void Start () 
	{

		// A stored hunt number of 0 is shown as 1.
		currentHunt.text = BowHunterMemory.GetProgressionhuntNumberR3().ToString() != "0" ? BowHunterMemory.GetProgressionhuntNumberR3().ToString() : "1";

		// An unset or zero XP level counts as 1, so BadgeID is read at level-1; for example, level
		// 5 uses BadgeID[4].
		level = PlayerPrefs.GetInt("BowHunter_XPLevel") != 0 ? PlayerPrefs.GetInt("BowHunter_XPLevel") : 1;

		PlayerBadge.GetComponent<tk2dSprite>().spriteId = BadgeID[level-1];

		currentBowNumber = BowHunterMemory.GetBowEquipped() != 0 ? BowHunterMemory.GetBowEquipped() : 0;
		currentArrowNumber = BowHunterMemory.GetArrowEquipped() != 0 ? BowHunterMemory.GetArrowEquipped() : 0;
		currentSightNumber = BowHunterMemory.GetSightEquipped() != 0 ? BowHunterMemory.GetSightEquipped() : 0;
		currentCamoNumber = BowHunterMemory.GetCamouflageEquipped() != 0 ? BowHunterMemory.GetCamouflageEquipped() : 0;

		// Reads TrophyRoomListInit's static lists, so those must already be built. Item numbers
		// are 1-based, so item n reads entry n-1.
		currentBow.text = TrophyRoomListInit.BowName[currentBowNumber-1];

		BowImage.GetComponent<tk2dSprite>().spriteId = BowSprites[currentBowNumber - 1];

		// Arrow numbers 0 and 1 both read the first list entry.
		if(currentArrowNumber > 0)
		{
			currentArrow.text = TrophyRoomListInit.ArrowName[currentArrowNumber-1];
			ArrowImage.GetComponent<tk2dSprite>().spriteId = int.Parse(TrophyRoomListInit.ArrowID[currentArrowNumber-1]);
		}
		else
		{
			currentArrow.text = TrophyRoomListInit.ArrowName[currentArrowNumber];
			ArrowImage.GetComponent<tk2dSprite>().spriteId = int.Parse(TrophyRoomListInit.ArrowID[currentArrowNumber]);
		}

		
		currentSight.text = TrophyRoomListInit.SightName[currentSightNumber - 1];
		SightImage.GetComponent<tk2dSprite>().spriteId = int.Parse(TrophyRoomListInit.SightID[currentSightNumber - 1]);


		first_time_glow = false;
		close_facebook_prompt = false;

		useGUILayout = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		
		width = Screen.width;
		height = Screen.height;
		// RGB24 texture the size of the screen, filled later by TakeScreenshot; it must exist
		// before any share flow starts.
		tex = new Texture2D(width,height, TextureFormat.RGB24, false);

		isFacebookTrophy = false;

		if(BowHunterMemory.GetPlayerName() != null  && BowHunterMemory.GetPlayerName() != "")
		{
			playerName.text = BowHunterMemory.GetPlayerName() + "'s";
		}
		else
		{
			playerName.text = "Wild Bill's";
		}

		// Static flags outlive the scene, so they are reset here in case an earlier visit left
		// them set.
		ChangeHeadAntlerImage = false;
		HeadClicked = false;
		AntlerClicked = false;
		clickedBaseNumber = 0;

		if(PlayerPrefs.HasKey("BowHunter_ProgressionHuntNumberR3"))
		{
			level_cleared = BowHunterMemory.GetProgressionhuntNumberR3() != 0 ? BowHunterMemory.GetProgressionhuntNumberR3() : 1;
		}
		else
		{
			level_cleared = 1;
		}
		
		
		// Maps hunts cleared to heads unlocked by range. For example, 10 falls in 9 to 11 and
		// unlocks 3 heads; 26 or more unlocks 7.
		if(level_cleared >= 1 && level_cleared < 4)
		{
			unlocked_head = 1;
		}
		if(level_cleared >= 4 && level_cleared < 9)
		{
			unlocked_head = 2;;
		}
		if(level_cleared >= 9 && level_cleared < 12)
		{
			unlocked_head = 3;
		}
		if(level_cleared >= 12 && level_cleared < 15)
		{
			unlocked_head = 4;
		}
		if(level_cleared >= 15 && level_cleared < 21)
		{
			unlocked_head = 5;
		}
		if(level_cleared >= 21 && level_cleared < 26)
		{
			unlocked_head = 6;
		}
		if(level_cleared >= 26)
		{
			unlocked_head = 7;
		}
		
		// Activates the first unlocked_head entries of both arrays, so each array needs at least
		// that many elements.
		for (int i = 0; i < unlocked_head; i++) {
			HeadAndAntlers[i].SetActive(true);
			Antlers[i].SetActive(true);
		}
		// Sets a fixed scroll content length for each count of visible entries.
		switch (unlocked_head) {
		case 1:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 0.9758879f;
			break;
		case 2:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 1.720039f;
			break;
		case 3:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 2.289096f;
			break;
		case 4:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 2.832162f;
			break;
		case 5:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 3.441053f;
			break;
		case 6:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 4.082858f;
			break;
		case 7:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 4.708206f;
			break;
		case 8:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 5.317097f;
			break;
		case 9:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 5.843704f;
			break;
		case 10:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 6.501965f;
			break;
		case 11:
			ScrollableArea.GetComponent<tk2dUIScrollableArea>().ContentLength = 7.028574f;
			break;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		totalGold.text = BowHunterMemory.GetGold().ToString();
		totalCash.text = BowHunterMemory.GetOBuck().ToString();

		// After the first slot click, glow_number follows clickedBaseNumber plus one; for example,
		// base 2 gives 3, which lights Glow3 while slot 3 is empty.
		if(first_time_glow){
			glow_number = clickedBaseNumber + 1;
		}

		// A slot whose sprite id is 25 counts as empty; any other id counts as filled.
		if(Obj[0].GetComponent<tk2dSprite>().spriteId == 25){
			place1filled = false;}
		else{place1filled = true;}
		
		if(Obj[1].GetComponent<tk2dSprite>().spriteId == 25){
			palce2filled = false;}
		else{palce2filled = true;}

		if(Obj[2].GetComponent<tk2dSprite>().spriteId == 25){
			place3filled = false;}
		else{place3filled = true;}

		if(Obj[3].GetComponent<tk2dSprite>().spriteId == 25){
			place4filled = false;}
		else{place4filled = true;}

		if(Obj[4].GetComponent<tk2dSprite>().spriteId == 25){
			place5filled = false;}
		else{place5filled = true;}

		if(Obj[5].GetComponent<tk2dSprite>().spriteId == 25){
			place6filled = false;}
		else{place6filled = true;}

		// A glow shows only on an empty slot whose test value equals glow_number; filled slots
		// never glow.
		if(place1filled){
			Glow1.SetActive(false);
		}else if(glow_number == 0){
			Glow1.SetActive(true);
		}else{
			Glow1.SetActive(false);
		}

		if(palce2filled){
			Glow2.SetActive(false);
		}else if(glow_number == 2){
			Glow2.SetActive(true);
		}else{
			Glow2.SetActive(false);
		}

		if(place3filled){
			Glow3.SetActive(false);
		}else if(glow_number == 3){
			Glow3.SetActive(true);
		}else{
			Glow3.SetActive(false);
		}

		if(place4filled){
			Glow4.SetActive(false);
		}else if(glow_number == 4){
			Glow4.SetActive(true);
		}else{
			Glow4.SetActive(false);
		}

		if(place5filled){
			Glow5.SetActive(false);
		}else if(glow_number == 5){
			Glow5.SetActive(true);
		}else{
			Glow5.SetActive(false);
		}

		if(place6filled){
			Glow6.SetActive(false);
		}else if(glow_number == 6){
			Glow6.SetActive(true);
		}else{
			Glow6.SetActive(false);
		}

		// Hides the share prompt and starts the upload after 0.5 seconds.
		if(close_facebook_prompt){

			close_facebook_prompt = false;
			FacebookImageSharePrompt.SetActive(false);
			StartCoroutine(ShareOnFacebook(0.5f));

		}

		// Initialises the SDK if needed and hides the Facebook and back buttons before the
		// end-of-frame capture, so they are not in the screenshot.
		if(isFacebookTrophy)
		{
			CallFBInit();
			isFacebookTrophy = false;
			FacebookButton.SetActive(false);
			BackButton.SetActive(false);
			StartCoroutine(TakeScreenshot());
		}

		// Places the chosen sprite on PlacedObj, marks the trophy room as started, and saves the
		// id both to TrophyRoomSaveScript's static for that slot and to persistent memory.
		if(ChangeHeadAntlerImage)
		{
			ChangeHeadAntlerImage = false;
			PlacedObj.GetComponent<tk2dSprite>().spriteId = spriteId;

			if(BowHunterMemory.GetTrophyRoomStarted() == 0)
				BowHunterMemory.SetTrophyRoomStarted(1);
			
			// The slot is found by comparing PlacedObj with the Obj entries, so nothing is saved
			// unless PlacedObj is one of Obj[0] to Obj[5].
			if(PlacedObj == Obj[0])
			{
				TrophyRoomSaveScript.trophyRoomPosition1Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition1(spriteId);
			}
				
			else if(PlacedObj == Obj[1])
			{
				TrophyRoomSaveScript.trophyRoomPosition2Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition2(spriteId);
			}
			
			else if(PlacedObj == Obj[2])
			{
				TrophyRoomSaveScript.trophyRoomPosition3Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition3(spriteId);
			}
				
			else if(PlacedObj == Obj[3])
			{
				TrophyRoomSaveScript.trophyRoomPosition4Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition4(spriteId);
			}
			
			else if(PlacedObj == Obj[4])
			{
				TrophyRoomSaveScript.trophyRoomPosition5Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition5(spriteId);
			}
			
			else if(PlacedObj == Obj[5])
			{
				TrophyRoomSaveScript.trophyRoomPosition6Sprite = spriteId;
				BowHunterMemory.SetTrophyRoomPosition6(spriteId);
			}
		}
		
		// Consumes any slot click: it resets all six flags, opens the head and antler list and
		// starts glow tracking.
		if(Place1Clicked||Place2Clicked||Place3Clicked||Place4Clicked||Place5Clicked||Place6Clicked){
			
			Place1Clicked = false;
			Place2Clicked = false;
			Place3Clicked = false;
			Place4Clicked = false;
			Place5Clicked = false;
			Place6Clicked = false;
			
			ShowList = true;
			first_time_glow =  true;
					
		}
		
		if(ShowList){
			HeadAntlerScrollBar.SetActive(true);
		}else{
			HeadAntlerScrollBar.SetActive(false);
		}
		
		// Base numbers 1 to 6 select Obj[0] to Obj[5]. This runs after placement, so a new base
		// number only affects placements from the next frame on.
		switch(clickedBaseNumber){
			case 1: PlacedObj = Obj[0]; break;
			case 2: PlacedObj = Obj[1]; break;
			case 3: PlacedObj = Obj[2]; break;
			case 4: PlacedObj = Obj[3]; break;
			case 5: PlacedObj = Obj[4]; break;
			case 6: PlacedObj = Obj[5]; break;
			}
	}
}	
