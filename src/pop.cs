/*
 * Swaps the sprite on a count of FixedUpdate ticks: Sprite1_ID shows from tick 61 and Sprite2_ID
 * from tick 81, then the count restarts at 0.
 */
using UnityEngine;

public class pop : MonoBehaviour {

    public int Sprite1_ID;
    public int Sprite2_ID;

    private int i;

    void Start () 
	{
        i = 0;
	}
	
	void FixedUpdate () 
	{
        i++;

        if(i >60)
        {
            GetComponent<tk2dSprite>().spriteId = Sprite1_ID;
            if(i>80)
            {
                GetComponent<tk2dSprite>().spriteId = Sprite2_ID;
                i = 0;
            }
        }
	  
	}
}
