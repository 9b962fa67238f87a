/*
 * Swaps this object's tk2d sprite for a randomly chosen one whenever another script sets the
 * static chageBG flag. Update clears the flag first, so each request gives exactly one swap.
 */
using UnityEngine;

public class RandomUpgradeBG : MonoBehaviour {
	public static bool chageBG;
	
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if(chageBG)
		{
			chageBG = false;
			int i = Random.Range(0,4);
			switch(i)
			{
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
				GetComponent<tk2dSprite>().spriteId = 1;
				break;
			}
		}
	}
}
