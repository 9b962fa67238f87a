/*
 * Chooses a time-of-day lighting setup when the scene starts, but only when
 * SnapToCenter.currentArea is 3 or 4. Start reads a light-condition string from the hunt table
 * that matches the hunt type and area, and turns it into one of four flags. It then applies a
 * skybox, fog, ambient colour, grass texture and light settings for that flag. For moonlight, dawn
 * and dusk it also calls InitLightmaps, which reads the same flags and the area to pick which
 * baked lightmap set to install.
 */
using UnityEngine;

public class LightmapManager : MonoBehaviour {

	/// <summary>
	/// Lighting is applied only when exactly one of these four flags is true. They are public, so a
	/// string matching none of the cases leaves whatever values they already held.
	/// </summary>
	public bool isDay;
	public bool isNight;
	public bool isDawn;
	public bool isDusk;
	public Material middaySkybox;
	public Material moonlightSkybox;
	public Material dawnSkybox;
	public Material duskSkybox;
	public Material grassMaterial;
	public Texture grassMiddayTexture;
	public Texture grassMoonlightTexture;
	public GameObject KeyLight;
	public GameObject DirectionalLightEpx;
	public GameObject ActionCamera;
	
	void Start () {

		string temp = string.Empty;

		// Hunt numbers are 1-based, so hunt number 1 reads element 0 of its table.
		if(ProShopManager.ProgressionHuntNumberR3 > 0)
		{
			temp = ProgressionHuntManagerR3.GamePlayTime [ProShopManager.ProgressionHuntNumberR3 - 1].Trim ();
		}

		if (SnapToCenter.currentArea == 3 || SnapToCenter.currentArea == 4)
		{
			if(ProShopManager.ProgressionHuntNumberR3 > 0 && SnapToCenter.currentArea == 3)
			{
		
				// Hunt_type picks the table: 1 reads the progression times, 2 the cash-hunt times,
				// 3 the invitational times and 4 the tournament light conditions, each indexed by
				// its own counter.
				if(MissionManager.Hunt_type == 1)
				{
					temp = ProgressionHuntManagerR3.GamePlayTime [ProShopManager.ProgressionHuntNumberR3 - 1].Trim ();
				}

				if(MissionManager.Hunt_type == 2)
				{
					temp = HuntListStringCSVR3.CashHuntGamePlayTime [ProShopManager.cash_hunt_numberR3 - 1].Trim ();
				}

				if(MissionManager.Hunt_type == 3)
				{
					temp = HuntListStringCSVR3.InvitationalHuntGamePlayTime [ProShopManager.Invitational_Hunt_NumberR3 - 1].Trim ();
				}

				if (MissionManager.Hunt_type == 4)
				{	
					// The first day flag equal to "YES" wins, and GetTournamentHuntNum is reduced
					// by one like the other counters.
					if(FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						temp =FullTournamentParser.day1LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
					else if(FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						temp =FullTournamentParser.day2LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
					else if(FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						temp =FullTournamentParser.day3LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
				}
			}

			if(ProShopManager.ProgressionHuntNumberR3 > 0 && SnapToCenter.currentArea == 4)
			{
				if(MissionManager.Hunt_type == 1)
				{
					temp = ProgressionHuntManagerR4.GamePlayTime [ProShopManager.ProgressionHuntNumberR4 - 1].Trim ();
				}
				
				if(MissionManager.Hunt_type == 2)
				{
					temp = HuntListStringCSVR4.CashHuntGamePlayTime [ProShopManager.cash_hunt_numberR4 - 1].Trim ();
				}
				
				if(MissionManager.Hunt_type == 3)
				{
					temp = HuntListStringCSVR4.InvitationalHuntGamePlayTime [ProShopManager.Invitational_Hunt_NumberR4 - 1].Trim ();
				}

				if (MissionManager.Hunt_type == 4)
				{	
					if(FullTournamentInitializer.isTournamentDay1 == "YES")
					{
						temp =FullTournamentParser.day1LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
					else if(FullTournamentInitializer.isTournamentDay2 == "YES")
					{
						temp =FullTournamentParser.day2LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
					else if(FullTournamentInitializer.isTournamentDay3 == "YES")
					{
						temp =FullTournamentParser.day3LightConditions [BowHunterMemory.GetTournamentHuntNum() - 1].Trim();
					}
					print("light_condition" + temp);
				}

			}
			// Matching is case-sensitive. Midday, dawn and dusk accept a lowercase or capitalised
			// first letter, moonlight only lowercase, and any other string sets no flag.
			if(temp == "midday" || temp == "Midday")
			{
				// ActionCamera must carry a PP_NightVisionViewer. It is switched on only for
				// moonlight and off only for midday, so dawn and dusk keep its current state.
				ActionCamera.GetComponent<PP_NightVisionViewer>().enabled = false;
				isDay = true;
				isNight = false;
				isDawn = false;
				isDusk = false;
			}
			else if(temp == "moonlight")
			{
				ActionCamera.GetComponent<PP_NightVisionViewer>().enabled = true;
				isDay = false;
				isNight = true;
				isDawn = false;
				isDusk = false;
			}
			else if(temp == "dawn" || temp == "Dawn")
			{
				isDay = false;
				isNight = false;
				isDawn = true;
				isDusk = false;
			}
			else if(temp == "dusk" || temp == "Dusk")
			{
				isDay = false;
				isNight = false;
				isDawn = false;
				isDusk = true;
			}

			// Midday keeps the scene's baked lightmaps and fog and only swaps the skybox, grass
			// texture and extra light. The other three replace the lightmaps first and then set
			// fog, ambient light and the KeyLight colour.
			if(isNight && !isDay && !isDawn && ! isDusk)
			{
				InitLightmaps();
				RenderSettings.skybox = moonlightSkybox;
				RenderSettings.fogColor = new Color32 (6, 19, 38, 255);
				RenderSettings.fogDensity = 0.006f;
				RenderSettings.ambientLight = new Color32 (81, 88, 99, 255);
				grassMaterial.mainTexture = grassMoonlightTexture;
				KeyLight.GetComponent<Light>().color = new Color32 (249, 206, 171, 255);
				DirectionalLightEpx.GetComponent<Light>().enabled = false;
			}
			else if(!isNight && isDay && !isDawn && ! isDusk)
			{
				RenderSettings.skybox = middaySkybox;
				grassMaterial.mainTexture = grassMiddayTexture;
				DirectionalLightEpx.GetComponent<Light>().enabled = true;
			}
			else if(!isNight && !isDay && isDawn && ! isDusk)
			{
				InitLightmaps();
				RenderSettings.skybox = dawnSkybox;
				RenderSettings.fogColor = new Color32 (137, 137, 137, 255);
				RenderSettings.fogDensity = 0.0055f;
				RenderSettings.fogStartDistance = 55.47f;
				RenderSettings.fogEndDistance = -37.62f;
				RenderSettings.ambientLight = new Color32 (93, 94, 62, 255);
				grassMaterial.mainTexture = grassMiddayTexture;
				KeyLight.GetComponent<Light>().color = new Color32 (71, 93, 128, 255);
				DirectionalLightEpx.GetComponent<Light>().enabled = false;
			}
			else if(!isNight && !isDay && !isDawn && isDusk)
			{
				InitLightmaps();
				RenderSettings.skybox = duskSkybox;
				RenderSettings.fogColor = new Color32 (255, 220, 171, 255);
				RenderSettings.fogDensity = 0.00222f;
				RenderSettings.fogStartDistance = 55.47f;
				RenderSettings.fogEndDistance = -37.62f;
				RenderSettings.ambientLight = new Color32 (107, 107, 107, 255);
				grassMaterial.mainTexture = grassMiddayTexture;
				KeyLight.GetComponent<Light>().color = new Color32 (71, 93, 128, 255);
				DirectionalLightEpx.GetComponent<Light>().enabled = false;
			}
			
		}
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Builds a fresh 23-entry lightmap array whose far maps are loaded by index from Resources and
	/// installs it as the scene's whole lightmap set. For example, dawn in area 3 loads
	/// Region3Dawn/LightmapFar-0 through LightmapFar-22, while moonlight uses one folder for both
	/// areas. A missing file or a non-texture asset leaves that slot's far map null rather than
	/// failing.
	/// </summary>
	void InitLightmaps () 
	{
		LightmapData[] lightmaps = new LightmapData[23];
		for(int i=0; i<lightmaps.Length; i++) 
		{
				lightmaps[i] = new LightmapData ();
			// The flags are read here, so Start must set them before calling this method.
			if(isNight && !isDay && !isDawn && ! isDusk)
			{
				lightmaps[i].lightmapFar = Resources.Load ("Mission1_MoonLight/LightmapFar-" + i, typeof (Texture2D)) as Texture2D;
			}
			else if(!isNight && !isDay && isDawn && ! isDusk)
			{
				if(SnapToCenter.currentArea == 3)
				{
					lightmaps[i].lightmapFar = Resources.Load ("Region3Dawn/LightmapFar-" + i, typeof (Texture2D)) as Texture2D;
				}
				if(SnapToCenter.currentArea == 4)
				{
					lightmaps[i].lightmapFar = Resources.Load ("Region4Dawn/LightmapFar-" + i, typeof (Texture2D)) as Texture2D;
				}
			}
			else if(!isNight && !isDay && !isDawn && isDusk)
			{
				if(SnapToCenter.currentArea == 3)
				{
					lightmaps[i].lightmapFar = Resources.Load ("Region3Dusk/LightmapFar-" + i, typeof (Texture2D)) as Texture2D;
				}
				if(SnapToCenter.currentArea == 4)
				{
					lightmaps[i].lightmapFar = Resources.Load ("Region4Dusk/LightmapFar-" + i, typeof (Texture2D)) as Texture2D;
					print("lol");
				}
			}
		}
		
		// Renderers refer to lightmaps by their position in this array, so the slot order matters.
		LightmapSettings.lightmaps = lightmaps;
	}
}
