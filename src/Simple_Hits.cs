/*
 * Handles non-lethal body hits on a deer. It spawns one arrow and picks a prompt. It then computes
 * damage from bow speed, arrow weight, body-part factor, deer weight and how the equipped arrow
 * compares to the hunt's recommendation. The damage is taken off the deer's health, and the kill
 * is recorded once health reaches 0.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class Simple_Hits : AS_BulletHiter
{
    public GameObject deer;
	/// <summary>
	/// Kept between hits: a collider whose tag is not Neck, Leg or SideBody reuses the last factor,
	/// or 0 before any match.
	/// </summary>
	private float hitFactor;
	public int statusOfDeerOnHit;
	public GameObject[] arrows;
	public GameObject arrowParent;
	/// <summary>
	/// 1.0 for a suitable arrow and 0.5 for an under-powered one, applied as a final multiplier on
	/// damage.
	/// </summary>
	private float arrowMod;
	// Use this for initialization
	void Start () {
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}


	public override void OnHit( RaycastHit hit, AS_Bullet bullet)
{
    // you may have some variations here, damage, physics etc
		if( transform.root.gameObject.name.Contains("WhiteTailDeer") && !transform.root.gameObject.GetComponent<DeerAIScript>().isDead)
		{	
			// Horn and ear hits never leave an arrow, but ears still take damage below.
			if(!gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck && (!transform.name.Contains("horn") && !transform.name.Contains("Ear")))
			{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
					GameObject hit_obj = (GameObject) Instantiate(arrows[ProShopManager.arrowEquipped-1], hit.point , bullet.transform.rotation);
					hit_obj.transform.parent = arrowParent.transform;
					// Rounding a value from 5 to 6 gives prompt 5 or 6.
					GameManager.promptNum = Mathf.RoundToInt(Random.Range(5f, 6f));
					gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck = true;
				}
				else
				{
					GameObject hit_obj = (GameObject) Instantiate(arrows[0], hit.point , bullet.transform.rotation);
					hit_obj.transform.parent = arrowParent.transform;
					GameManager.promptNum = Mathf.RoundToInt(Random.Range(5f, 6f));
					gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck = true;
					// Outside progression hunts, the first arrow to stick also sets health to 0
					// before damage is applied.
					gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().healthNow = 0;
				}
			}
			
			if( transform.tag == "Neck" )
			{
				hitFactor = 0.6f;
			}
			else if( transform.tag == "Leg" )
			{
				hitFactor = 0.23f;
			}
			else if( transform.tag == "SideBody" )
			{
				hitFactor = 0.49f;
			}
		
		float playerDist = Vector3.Distance(bullet.gameObject.transform.position, GameObject.FindGameObjectWithTag("Player").transform.position);
		if( ProShopManager.ProgressionHuntNumberR3 == 0)
		{
			arrowMod = 1.0f;
		}
		else
		{
			// Both IDs are stored as strings and parsed to integers. The equipped arrow counts as
			// suitable when its ID is at least the recommended one for the current hunt, with both
			// indices taken as 1-based.
			if( int.Parse(Storage.ArrowID[ProShopManager.arrowEquipped-1]) >= int.Parse(ProgressionHuntManagerR3.Prog_Hunt_Recommended_Arrow[ProShopManager.ProgressionHuntNumberR3-1]))
			{
				arrowMod = 1.0f;
			}
			else
			{
				arrowMod = 0.5f;
			}
			
			
		}
		
		
		
		
		// Example: BowFPS 300 and Weight 400 give 90000×400/450240 ≈ 79.96, and the second term is
		// 0 at weight 400. Then ×0.49 (SideBody) ×500 gives about 19589, and dividing by
		// DeerWeight 150 gives ≈130.6. With arrowMod 1, CeilToInt removes 131 health.
		float dmg = (GunHanddle.BowFPS * GunHanddle.BowFPS * bullet.Weight / 450240.0f + (32.0f - 0.08f * bullet.Weight) * 0.82f) * hitFactor * 100 * 5 / transform.root.gameObject.GetComponent<DeerAIScript>().DeerWeight * arrowMod;
		
		if (MissionControl.kill_type == "non-head") {
			if( transform.tag == "Neck" )
			{
				// A neck hit is flagged only in "non-head" missions, both on the deer and
				// mission-wide.
				transform.root.gameObject.GetComponent<DeerAIScript>().neckhit = true;
				MissionControl.neckHit = true;

			}
		}
		
		if( !transform.name.Contains("horn") )
		{
			// The deer's status is set from the inspector value before health is reduced.
			transform.root.GetComponent<DeerAIScript>().status = statusOfDeerOnHit;
			// Every mission number, 1 to 9 and default alike, subtracts the same rounded-up
			// damage.
			switch (MissionControl.currentMissionNum) {
			case 1: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 2: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 3: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 4: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 5: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 6: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 7: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			case 8: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);
				break;
			case 9: 
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);				
				break;
			default:
				transform.root.GetComponent<DeerAIScript>().healthNow -= Mathf.CeilToInt(dmg);
				break;
			}
		}
		}		
	
		// This check sits outside the first guard, so it also runs when the hit deer was already
		// dead.
		if( transform.root.gameObject.GetComponent<DeerAIScript>().healthNow <= 0)
		{
			HitSizeCalculator.CalculateRangeLargest (transform.parent.gameObject);
			
		}
		
	
}
}
