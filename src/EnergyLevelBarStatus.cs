/*
 * Each frame, shows ProShopManager.PlayerEnergyLevel by using it as an index into spriteID for
 * this object's tk2d sprite.
 */
using UnityEngine;

public class EnergyLevelBarStatus : MonoBehaviour {
	public int[] spriteID;
	public int currentEnergy;
	// Use this for initialization
	void Start () {
	
		
	}
	
	// Update is called once per frame
	void Update () {
		currentEnergy=ProShopManager.PlayerEnergyLevel;
		// Negative energy levels leave the sprite unchanged.
		if(currentEnergy>=0){

			GetComponent<tk2dSprite>().spriteId = spriteID[currentEnergy];
	   }
	
	}
}
