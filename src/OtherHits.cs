/*
 * Handles hits on non-deer objects by leaving an arrow at the hit point and clearing the UI
 * prompt. The static arrowPresent flag is shared by every instance.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class OtherHits : AS_BulletHiter
{

	public GameObject[] arrows;
	public GameObject arrowParent;
	public static bool arrowPresent;
	
	// Use this for initialization
	void Start () {
		// Each instance's Start resets the shared flag, so any later-starting object clears it for
		// all.
		arrowPresent = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public override void OnHit( RaycastHit hit, AS_Bullet bullet)
	{
		
		// Nothing in this class sets arrowPresent to true, so the spawn depends on other code
		// setting it.
		if (arrowPresent == false) {
			GameManager.isPrompt = false;
			if (ProShopManager.ProgressionHuntNumberR3 > 0)
			{
				// The arrow is left unparented at the hit point, and neither audio nor the base
				// hit is triggered.
				GameObject hit_obj = (GameObject) Instantiate(arrows[ProShopManager.arrowEquipped-1], hit.point , bullet.transform.rotation);
			}
			else
			{
				GameObject hit_obj = (GameObject) Instantiate(arrows[0], hit.point , bullet.transform.rotation);
			}
		}
		
	}
}
