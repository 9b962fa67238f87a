/*
 * Reads the unlocked-area count from PlayerPrefs on Start, or uses 3 when the key is absent. Each
 * frame it sets four regions' AreaStatus.locked flag and tk2dButton enabled state to match that
 * count. Values outside 1 to 4 leave the regions as they are.
 */
using UnityEngine;

public class TrophyRegionSelection : MonoBehaviour {
	
	
	/// <summary>
	/// Picks one fixed lock pattern in Update. Values 1 and 2 open the first one or two regions; 3
	/// opens only region 3, and 4 opens regions 3 and 4.
	/// </summary>
	public int AreaUnlocked;
	public GameObject Region1;
	public GameObject Region2;
	public GameObject Region3;
	public GameObject Region4;

	
	void Start () 
	{
		if(PlayerPrefs.HasKey("BowHunter_AreaUnlocked"))
		{
			AreaUnlocked = PlayerPrefs.GetInt("BowHunter_AreaUnlocked");
		}
		else
		{
			AreaUnlocked = 3;
		}
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Runs every frame, so a change to AreaUnlocked at runtime shows on the next Update.
		switch (AreaUnlocked)
		{
			case 1:
				// In every case, locked and the button's enabled state are set as opposites, so a
				// locked region's button is disabled.
				Region1.GetComponent<AreaStatus>().locked = false;
				Region2.GetComponent<AreaStatus>().locked = true;
				Region3.GetComponent<AreaStatus>().locked = true;
				Region4.GetComponent<AreaStatus>().locked = true;
				Region1.GetComponent<tk2dButton>().enabled = true;
				Region2.GetComponent<tk2dButton>().enabled = false;
				Region3.GetComponent<tk2dButton>().enabled = false;
				Region4.GetComponent<tk2dButton>().enabled = false;
			break;
			
			case 2:
				Region1.GetComponent<AreaStatus>().locked = false;
				Region2.GetComponent<AreaStatus>().locked = false;
				Region3.GetComponent<AreaStatus>().locked = true;
				Region4.GetComponent<AreaStatus>().locked = true;
				Region1.GetComponent<tk2dButton>().enabled = true;
				Region2.GetComponent<tk2dButton>().enabled = true;
				Region3.GetComponent<tk2dButton>().enabled = false;
				Region4.GetComponent<tk2dButton>().enabled = false;
			break;
			
			case 3:
				Region1.GetComponent<AreaStatus>().locked = true;
				Region2.GetComponent<AreaStatus>().locked = true;
				Region3.GetComponent<AreaStatus>().locked = false;
				Region4.GetComponent<AreaStatus>().locked = true;
				Region1.GetComponent<tk2dButton>().enabled = false;
				Region2.GetComponent<tk2dButton>().enabled = false;
				Region3.GetComponent<tk2dButton>().enabled = true;
				Region4.GetComponent<tk2dButton>().enabled = false;
			break;
			
			case 4:
				Region1.GetComponent<AreaStatus>().locked = true;
				Region2.GetComponent<AreaStatus>().locked = true;
				Region3.GetComponent<AreaStatus>().locked = false;
				Region4.GetComponent<AreaStatus>().locked = false;
				Region1.GetComponent<tk2dButton>().enabled = false;
				Region2.GetComponent<tk2dButton>().enabled = false;
				Region3.GetComponent<tk2dButton>().enabled = true;
				Region4.GetComponent<tk2dButton>().enabled = true;
			break;
		}
	}
}
