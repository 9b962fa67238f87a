/*
 * Handles a lethal hit on a heart or lung collider of a deer. It deals fixed damage, leaves one
 * arrow in the body and deactivates the bullet. It then forces the deer's health to 0 and updates
 * kill records, the counter and scores by organ. The deathRunning flag admits only one lethal hit
 * per instance.
 */
using UnityEngine;

public class Hit_Body : AS_BulletHiter
{
	public GameObject bull;

	public GameObject[] arrows;
	public GameObject arrowParent;
	private bool deathRunning = false;
	private int deathCounter = 0;

	private void Update()
	{
	}

public override void OnHit( RaycastHit hit, AS_Bullet bullet)
	{
		// you may have some variations here, damage, physics etc
		if (!bull.GetComponent<DeerAIScript> ().isDead && !deathRunning) {
						if (RootObject.GetComponent<Status> ()) {
								RootObject.GetComponent<Status> ().ApplyDamage (100, bullet.transform.forward * 2.0f);
						}

			// arrowStuck stops a second arrow model from being spawned on the same deer.
			if(!gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck)
						{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
				// arrowEquipped is used as a 1-based index; outside progression hunts the first
				// arrow is always used.
				GameObject hit_obj = (GameObject) Instantiate(arrows[ProShopManager.arrowEquipped-1], hit.point , bullet.transform.rotation);
				hit_obj.transform.parent = arrowParent.transform;
				gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck = true;
				}
				else
				{
				GameObject hit_obj = (GameObject) Instantiate(arrows[0], hit.point , bullet.transform.rotation);
				hit_obj.transform.parent = arrowParent.transform;
				gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck = true;
				}
			}
	
			bullet.gameObject.SetActive(false);
						AddAudio (hit.point);
						base.OnHit (hit, bullet);
			// Nothing in this class resets deathRunning, so each instance passes the guard at most
			// once.
			deathRunning = true;
		
		transform.root.GetComponent<DeerAIScript>().healthNow = 0;
		transform.root.GetComponent<DeerAIScript>().isInstantKill = true;
		
		if( gameObject.name == "heart" )
		{
			HitSizeCalculator.CalculateRangeLargest (transform.parent.gameObject);
			// isIncreaseCount makes the kill counter rise at most once per deer, even if several
			// organ colliders are hit.
			if (gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount == false) {
				GameManager.increase_deer_kill_count = true;
				gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount = true;
			}
			// The heart branch sets promptNum without setting isPrompt, unlike the lung branch.
			GameManager.promptNum = 3;
			MissionControl.heartShotVal += 50;
		}
		else if( gameObject.name == "lung" )
		{
			HitSizeCalculator.CalculateRangeLargest (transform.parent.gameObject);
			
			// The kill counts for both these mission kill types; any other kill type still adds
			// score but no kill.
			if( MissionControl.kill_type == "lung-or-heart" ){
				if (gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount == false) {
					GameManager.increase_deer_kill_count = true;
					gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount = true;
				}
			}
			else if( MissionControl.kill_type == "heart" ){
				if (gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount == false) {
					GameManager.increase_deer_kill_count = true;
					gameObject.transform.root.GetComponent<DeerAIScript>().isIncreaseCount = true;
				}
			}
			GameManager.isPrompt = true;
			GameManager.promptNum = 4;
			MissionControl.lungShotVal += 25;
		}
			}
	}
}
