/*
 * Drives the rangefinder view. FixedUpdate casts a ray along this object's forward axis, up to
 * 1000 units, and shows the hit distance with an error that depends on the current optics level
 * and is drawn once per viewing. Update toggles the view from the static OpticsPressed flag,
 * drains a battery shown as frames of a texture array, and steps the field of view through zooms.
 * Other scripts drive it through static flags such as OpticsPressed, zoomin and zoomout. Battery
 * state is read from BowHunterMemory and ProShopManager, and the battery count is written back to
 * both.
 */
using UnityEngine;
using System.Collections;

public class OpticsScript : MonoBehaviour
{

	private RaycastHit hit;

	public GUIText textToShow;
	private float randomDistanceDamp;
	public static bool isRandomDamp;
	public GameObject crosshair;
	public Texture2D crosshairImage;
	public GameObject distanceMeter;
	public GameObject binoculars;
	public static bool zoomin;
	public static bool zoomout;
	public static bool OpticsPressed;
	public bool showBinoculars;
	public int zoomCt;
	/// <summary>
	/// Field-of-view values; zoomCt is clamped to 0..2, so at least three entries are needed.
	/// </summary>
	public int[] zooms;

	public EasyButton OpticsBattery;
	public static int optics_battery_number;
	float total_optics_battery_time;



	public Texture2D[] opticsBatteryTexture;
	public static float opticsBatteryCounter;
	public bool opticsButtonClicked;
	/// <summary>
	/// Battery frame index into opticsBatteryTexture, from 0 to 9; 9 means the current battery is
	/// spent.
	/// </summary>
	public static int opticsBatteryFrameCounter;

	public bool decreaseOpticsBattery;

	/// <summary>
	/// Opens the in-game purchase screen on the given area after the given number of seconds.
	/// </summary>
	IEnumerator WaitForInGamePurchase(float time, int currentArea)
	{
		yield return new WaitForSeconds(time);

		InGamePurchaseSnapToCenter.currentArea = currentArea;
		InGamePurchaseSnapToCenter.isLeft = false;
		InGamePurchaseSnapToCenter.isRight = false;
		GameManager.isPurchasePrompt = true;
	}

	private void Start()
	{
		showBinoculars = false;
		zoomin = false;
		zoomout = false;
		OpticsPressed = false;
		crosshair.AddComponent<GUITexture>();
		crosshair.guiTexture.pixelInset = new Rect(-32, -32, 64, 64);
		crosshair.guiTexture.texture = crosshairImage;

		// One battery frame lasts 45/10 = 4.5 seconds.
		total_optics_battery_time = 45.0f;
		total_optics_battery_time = total_optics_battery_time / 10.0f;

		// Resumes from the saved elapsed time, so a partly used frame continues where it stopped.
		opticsBatteryCounter = BowHunterMemory.GetRangeFinderTimeElapsed();


		opticsButtonClicked = false;



		optics_battery_number = ProShopManager.rangeFinderBatteryCount;

		if(optics_battery_number == 0)
		{
			// With no batteries the meter starts at frame 9, so a press opens the purchase prompt
			// instead of the view.
			opticsBatteryFrameCounter = 9;
		}
		else
		{
			opticsBatteryFrameCounter = BowHunterMemory.GetRangeFinderTime();
		}
	}

	private void FixedUpdate()
	{
		if(!GameManager.isLevelUp && !GameManager.isLevelFailed
		   && !GameManager.isEncouragement && !GameManager.isPurchasePrompt
		   && !GameManager.isPaused && !GameManager.isPrompt)
		{

			Vector3 forward = transform.TransformDirection(Vector3.forward);

			// hit.distance is in world units measured from this object; the label calls them
			// yards.
			if (Physics.Raycast(transform.position, forward, out hit, 1000.0f))
			{
				if(ProShopManager.currentOptics == 1)
				{
					if(isRandomDamp == false)
					{
						// The int overload excludes 5, giving whole offsets from -5 to 4; a
						// distance of 37.6 with -3 shows as 34.
						randomDistanceDamp = UnityEngine.Random.Range(-5,5);
						isRandomDamp = true;
					}

					textToShow.text = "Distance: " + Mathf.FloorToInt(hit.distance + randomDistanceDamp) + " yards";
				}
				else if(ProShopManager.currentOptics == 2)
				{
					if(isRandomDamp == false)
					{
						// Better optics narrow the float error range; level 4 shows the floored
						// distance with no error.
						randomDistanceDamp = UnityEngine.Random.Range(-3.0f,3.0f);
						isRandomDamp = true;
					}

					textToShow.text = "Distance: " + Mathf.FloorToInt(hit.distance + randomDistanceDamp) + " yards";
				}
				else if(ProShopManager.currentOptics == 3)
				{
					if(isRandomDamp == false)
					{
						randomDistanceDamp = UnityEngine.Random.Range(-2.0f,2.0f);
						isRandomDamp = true;
					}

					textToShow.text = "Distance: " + Mathf.FloorToInt(hit.distance + randomDistanceDamp) + " yards";
				}
				else if(ProShopManager.currentOptics == 4)
				{

					textToShow.text = "Distance: " + Mathf.FloorToInt(hit.distance) + " yards";
				}

			}
			else
			{
				textToShow.text = "Out of Range"; 
			}
		}
		else
		{
			// The label is blank while any end screen, prompt or pause is up.
			textToShow.text = string.Empty;
		}

	}

	private void Update()
	{
		// The frame index must stay within the length of opticsBatteryTexture.
		OpticsBattery.NormalTexture = opticsBatteryTexture[opticsBatteryFrameCounter];

		if(decreaseOpticsBattery)
		{
			decreaseOpticsBattery = false;

			if(optics_battery_number > 0)
			{
				optics_battery_number--;

				// A fresh battery restarts at frame 0; when the last one is used, the frame stays
				// at 9 so the next press asks to buy.
				if(optics_battery_number > 0)
				{
					opticsBatteryFrameCounter = 0;
				}

				ProShopManager.rangeFinderBatteryCount = optics_battery_number;
				BowHunterMemory.SetRangefinderEquipped(ProShopManager.rangeFinderBatteryCount);
			}
		}

		if(opticsButtonClicked)
		{
			showBinoculars = true;

			if(ProShopManager.ProgressionHuntNumberR3 > 0)
			{
				// The counter grows by deltaTime and trips at 4.5, so each frame lasts about 4.5
				// seconds of viewing.
				opticsBatteryCounter+=Time.deltaTime;

				//this is the main execution timer
					if(opticsBatteryCounter >= total_optics_battery_time)
					{
						if(opticsBatteryFrameCounter < 9)
						{
							opticsBatteryFrameCounter++;
						}

						opticsBatteryCounter = 0.0f;

						if(opticsBatteryFrameCounter >= 9)
						{
							// At frame 9 the view closes and the next Update uses up a battery.
							decreaseOpticsBattery = true;
							opticsButtonClicked = false;
						}
					}
			}
			else if(ProShopManager.ProgressionHuntNumberR3 == 0)
			{
				showBinoculars = true;
				GamePlayTutorial.opticsClicked = true;
			}
		}
		else if(!opticsButtonClicked)
		{
			showBinoculars = false;

			if(ProShopManager.ProgressionHuntNumberR3 == 0)
			{
				GamePlayTutorial.opticsClicked = false;
			}
		}

		if(OpticsPressed)
		{
			OpticsPressed = false;

			if(!showBinoculars)
			{
				if(ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					if(opticsBatteryFrameCounter < 9)
					{
						opticsButtonClicked = true;
					}
					else
					{
						// With a spent battery, the purchase prompt opens on area 4 after half a
						// second.
						StartCoroutine(WaitForInGamePurchase(0.5f, 4));
					}
				}
				else if(ProShopManager.ProgressionHuntNumberR3 == 0 && GamePlayTutorial.canClickOptics == true)
				{
					opticsButtonClicked = true;
				}
			}
			else if(showBinoculars)
			{
				opticsButtonClicked = false;
			}


		}

		if(showBinoculars)
		{
			if(GameManager.isPrompt)
			{
				GameManager.isPrompt = false;
			}
			distanceMeter.SetActive(true);
			crosshair.SetActive(true);
			binoculars.SetActive(true);

			TextureEdit.showBinoculars = true;
		}
		else
		{
			distanceMeter.SetActive(false);
			crosshair.SetActive(false);
			binoculars.SetActive(false);
			TextureEdit.showBinoculars = false;
			// Clearing these flags makes the next viewing draw a fresh distance error.
			RayDistance.isRandomDamp = false;
			isRandomDamp = false;
		}

		if(zoomin)
		{
			zoomin = false;

			if(zoomCt < 2)
			{
				zoomCt = zoomCt + 1;
			}

			transform.camera.fieldOfView = zooms[zoomCt];

		}

		if(zoomout)
		{
			zoomout = false;

			if(zoomCt > 0)
			{
				zoomCt = zoomCt - 1;
			}

			transform.camera.fieldOfView = zooms[zoomCt];
		}
	}
}
