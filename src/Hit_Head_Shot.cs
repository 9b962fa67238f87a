/*
 * Handles a lethal head or neck shot on a deer. It deals fixed damage, leaves one arrow, forces
 * health to 0, flags a neck hit and records the kill for range and weight. Update re-arms the
 * deathRunning guard while the deer is alive and not playing its death animation, so the collider
 * can register a later kill.
 */
using System;
using UnityEngine;
using Random = UnityEngine.Random;

public class Hit_Head_Shot : AS_BulletHiter
{
	public GameObject bull;

	public GameObject[] arrows;
	public GameObject arrowParent;
	private bool deathRunning = false;
	private int deathCounter = 0;

	private void Update()
	{
		// Uses the legacy Animation component on the bull object to check the "death" clip.
		if (bull.GetComponent<DeerAIScript>().isDead == false
			&& bull.transform.animation.IsPlaying("death") == false) {
		
			// The counter is never cleared when the condition fails, so it counts every qualifying
			// frame, not only consecutive ones.
			deathCounter ++;
			// On every tenth qualifying frame the guard clears, letting OnHit accept the next hit.
			if( deathCounter == 10 ){
				deathCounter = 0;
				deathRunning = false;
			}
				
		}

	}
    public override void OnHit( RaycastHit hit, AS_Bullet bullet)
    {	
    	// you may have some variations here, damage, physics etc
		if (!bull.GetComponent<DeerAIScript>().isDead && !deathRunning) {
						if (RootObject.GetComponent<Status> ()) {
								RootObject.GetComponent<Status> ().ApplyDamage (100, bullet.transform.forward * 2.0f);
						}
			if(!gameObject.transform.root.gameObject.GetComponent<DeerAIScript>().arrowStuck)
						{
				if (ProShopManager.ProgressionHuntNumberR3 > 0)
				{
				// arrowEquipped is 1-based here, as in the other hit handlers.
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
			deathRunning = true;
		
		transform.root.GetComponent<DeerAIScript>().healthNow = 0;
		transform.root.GetComponent<DeerAIScript>().isInstantKill = true;
		transform.root.GetComponent<DeerAIScript>().neckhit = true;
		// Unlike Hit_Body, the kill record is updated without an organ check, and the kill counter
		// is not touched.
		HitSizeCalculator.CalculateRangeLargest (transform.parent.gameObject);
		GameManager.promptNum = 3;
			}
			
	}
}
