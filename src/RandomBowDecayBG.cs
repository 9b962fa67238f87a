/*
 * Gives this object a random background sprite when the static changeBG flag is raised. The first
 * instance to see the flag clears it, so only that instance changes.
 */
using UnityEngine;

public class RandomBowDecayBG : MonoBehaviour {
	public static bool changeBG;
	
	public RandomBowDecayBG(){
		
	}
	
	void Start () {
		changeBG = false;
	}
	
	void Update () {
	
		if (changeBG){
			changeBG = false;
			// Integer Random.Range excludes 4, so the result is 0 to 3.
			int  random_number = Random.Range(0,4);
			switch (random_number){
				case 0:
				GetComponent<tk2dSprite>().spriteId = 1;
				break;
				case 1:
				GetComponent<tk2dSprite>().spriteId = 3;
				break;
				case 2:
				GetComponent<tk2dSprite>().spriteId = 0;
				break;
				case 3:
				GetComponent<tk2dSprite>().spriteId = 2;
				break;
				case 4:
				GetComponent<tk2dSprite>().spriteId = 4;
				break;
				default:
				GetComponent<tk2dSprite>().spriteId = 4;
				break;
			}
		}
	}
}
