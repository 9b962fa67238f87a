/*
 * Starts an asynchronous scene load on Start, draws a progress bar over it with OnGUI and picks a
 * random background sprite. Hunt scenes are chosen from SnapToCenter.currentArea unless the static
 * levelName names a menu scene, which loads directly. Quitting or pausing with PlayerEnergyLevel
 * under 10, and any focus loss, call ProShopManager.SetEndTime.
 */
using UnityEngine;
using System.Collections;

public class LoadingScene : MonoBehaviour {

	public GameObject Background;
	static public string levelName = "SouthEastScene";

	private Vector2 pos = new Vector2 (20, 40);
	private Vector2 size = new Vector2 (616, 39);
	private float barDisplay = 0;
	public Texture2D progressBarEmpty;
	public Texture2D progressBarFull;
	private AsyncOperation async;

		void Start () {
		useGUILayout = false;
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
		pos.x = Screen.width / 2 - progressBarEmpty.width / 2;
		// Centres the bar horizontally and lifts it off the bottom edge by a tenth of the empty
		// texture's width.
		pos.y = Screen.height - progressBarEmpty.width/10;

			if( levelName != "MainMenu" && levelName != "ProShop" && levelName != "TrophyRoom" && levelName != "Logo&SponsorPage")
			{

			if(SnapToCenter.currentArea == 1)
				LoadALevel ("SouthEastScene");
			else if(SnapToCenter.currentArea == 2)
				LoadALevel ("PacificScene");
			
			else if(SnapToCenter.currentArea == 3)
			{
					// Entering area 3 from StartScene with R3 progression at 0 sets it to 1, both
					// in ProShopManager and through BowHunterMemory.
					if(GamePlayTutorial.FromScene == "StartScene")
					{
						if(ProShopManager.ProgressionHuntNumberR3 == 0)
						{
							ProShopManager.ProgressionHuntNumberR3 = 1;
							BowHunterMemory.SetProgressionHuntNumberR3(1);
						}
					}

					LoadALevel ("AmericanSouthWestScene");
				}

			else if(SnapToCenter.currentArea == 4)
				LoadALevel ("AmericanNorthWestScene");

		}
		else
		{
			LoadALevel (levelName);
		}

		// The int overload excludes the upper bound, so i is 1 to 4, giving sprite id 3, 5, 4 or
		// 3.
		int i = Random.Range (1, 5);
		int j = 5;
		switch (i) {
		case 1:
			j = 3;
			break;
		case 2:
			j = 5;
			break;
			
		case 3:
			j = 4;
			break;
			
		case 4:
			j = 3;
			break;
		default:
			j = 6;
			break;
		}
		Background.GetComponent<tk2dSprite>().spriteId = j;
	}

	void FixedUpdate(){
		if (async.progress == 1) {
			Resources.UnloadUnusedAssets();
		}

	}

	void Update () {

	}
	void LoadALevel(string levelName)
	{
		Resources.UnloadUnusedAssets ();
		StartCoroutine (Load (levelName));
	}

	IEnumerator Load(string levelName)
	{
		Resources.UnloadUnusedAssets ();
		async = Application.LoadLevelAsync (levelName);
		async.allowSceneActivation = true;
		yield return async;
	} 

	void OnGUI(){
		if(async != null){
			GUI.BeginGroup(new Rect(pos.x, pos.y, size.x, size.y));
			GUI.Box (new Rect (0, 0, size.x, size.y), progressBarEmpty, string.Empty);
			// The clip width grows with progress: at 0.5 the full texture shows 308 of its 616
			// pixels, plus Time.deltaTime * 10.
			GUI.BeginGroup(new Rect(0, 0, size.x * async.progress + (Time.deltaTime*10), size.y));
			GUI.Box (new Rect (0, 0, size.x, size.y), progressBarFull, string.Empty);
			GUI.EndGroup();
			GUI.EndGroup();
		}
	}
	public void OnApplicationQuit()
	{
		if(ProShopManager.PlayerEnergyLevel < 10)
		{
			ProShopManager.SetEndTime ();
		}
	}
	
	private void OnApplicationPause(bool pauseStatus)
	{
		if(pauseStatus)
		{
			OnPauseApplication ();
		}
	}

	public void OnPauseApplication()
	{
		if(ProShopManager.PlayerEnergyLevel < 10)
		{
			ProShopManager.SetEndTime ();
		}
	}
	public void OnApplicationFocus(bool focusStatus)
	{
		// Unlike quitting and pausing, losing focus saves the end time whatever the energy level.
		if(!focusStatus )
		{
			ProShopManager.SetEndTime ();
		}
	}
}
