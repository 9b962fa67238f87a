/*
 * Shows the current deer-kill count as an image: each frame it picks
 * numbers[GameManager.deerKilled] for counts 0 to 4.
 */
using UnityEngine;

public class NumberUI : MonoBehaviour
{
	//GUITexture Number Texture
	
	private GUITexture NumberTexture;
	
	/// <summary>
	/// Needs at least five entries, one for each count from 0 to 4; any other count leaves the
	/// texture unchanged.
	/// </summary>
	public Texture[] numbers;
		
	// Use this for initialization
	void Start ()
	{
		if (NumberTexture == null)
    		NumberTexture = (GUITexture) transform.GetComponent("GUITexture");
	}
	
	// Update is called once per frame
	void Update ()
	{
		// Each frame the GUITexture is fetched again by GetComponent instead of reading the cached
		// NumberTexture.
		if(numbers!=null){
		
		if (GameManager.deerKilled == 0)
	   	 {
			transform.GetComponent<GUITexture>().texture = numbers[0];	
				       
	    }
		if (GameManager.deerKilled == 1)
	    {
       	    transform.GetComponent<GUITexture>().texture = numbers[1];
        }
		if (GameManager.deerKilled == 2)
	    {
      		 transform.GetComponent<GUITexture>().texture = numbers[2];
        }
		if (GameManager.deerKilled == 3)
	    {
          	transform.GetComponent<GUITexture>().texture = numbers[3];
        }
		if (GameManager.deerKilled == 4)
	    {
          	transform.GetComponent<GUITexture>().texture = numbers[4];
        }
		}
	}
}
