/*
 * Stages a scripted stampede around the player. Start picks the deer prefab for the current
 * progression hunt and places two target and destination pairs around the player. Once the
 * scene-start flag clears, Update launches two coroutine waves, and each wave spawns three deer
 * sent toward its pair.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class stampade : MonoBehaviour {

	public GameObject[] AllDeerPrefab;
	public GameObject deer;
	public int i;
	
	public int j;
	
	public GameObject deer1_target;
	public GameObject deer1_dest;
	
	public GameObject deer2_target;
	public GameObject deer2_dest;
	
	private int k;
	
	public static int deer_destroyed;
	public GameObject Player;
	
	
	// Use this for initialization
	void Start () {
		
		RandomPopuliser.deersPlaced = true;
		
		// The counter is static, so it is reset here on each scene load and does not carry a count
		// over from an earlier hunt.
		deer_destroyed = 0;
		
		// The row is the current region's (R4 in area 4, R3 otherwise); the hunt numbers are one-based,
		// so hunt 1 reads DeerType[0]. A type not listed below leaves deer as it was set in the inspector.
		string MissionHuntDeer = SnapToCenter.currentArea == 4 ? ProgressionHuntManagerR4.DeerType[ProShopManager.ProgressionHuntNumberR4-1].Trim() : ProgressionHuntManagerR3.DeerType[ProShopManager.ProgressionHuntNumberR3-1].Trim();
		
		switch(MissionHuntDeer)
		{
		case "mature":
			deer = AllDeerPrefab[10];
			break;
		case "buck":
			
			deer = AllDeerPrefab[0];
			
			break;
		case "6-point buck":
			
			deer = AllDeerPrefab[5];
			
			break;
		case "7-point buck":
			
			deer = AllDeerPrefab[6];
			
			break;
		case "8-point buck":
			
			deer = AllDeerPrefab[7];
			
			break;
		case "10-point buck":
			
			deer = AllDeerPrefab[9];
			
			break;
		case "12-point buck":
			
			deer = AllDeerPrefab[10];
			
			break;
		case "14-point buck":
			
			deer = AllDeerPrefab[10];
			
			break;
		case "16-point buck":
			
			deer = AllDeerPrefab[10];
			
			break;
		}
		
		
		// With the player at (0, y, 0), deer1_target lands at (-10, 0, 20) and deer1_dest at (90,
		// 0, 35). The second pair mirrors this at (10, 0, 20) and (-90, 0, 35).
		deer1_target.transform.position = new Vector3(Player.transform.position.x - 10,0,Player.transform.position.z+20);
		deer1_dest.transform.position = new Vector3(deer1_target.transform.position.x + 100,0,deer1_target.transform.position.z + 15);
		
		
		deer2_target.transform.position = new Vector3(Player.transform.position.x + 10,0,Player.transform.position.z+20);
		deer2_dest.transform.position = new Vector3(deer2_target.transform.position.x - 100,0,deer2_target.transform.position.z + 15);
		
		
		
		
	}

    IEnumerator Start_wave(float timer)
    {
        yield return new WaitForSeconds(timer);
        i++;
        GameObject FirstDeer = (GameObject)Instantiate(deer, new Vector3(Player.transform.position.x - 50, 30, Player.transform.position.z - 50), Quaternion.identity);
        FirstDeer.GetComponent<DeerAIScript>().targetObject = deer1_target;
		FirstDeer.GetComponent<DeerAIScript>().targetObject2 = deer1_dest;
		FirstDeer.GetComponent<DeerAIScript>().status = 3;
		FirstDeer.GetComponent<DeerAIScript>().follow_target = true;
		// i counts spawns: three deer appear after 1 s, 2 s and 2 s, and the third spawn schedules
		// the second wave 30 s later.
		if(i<3){
			StartCoroutine(Start_wave(2.0f));
		}
		if(i==3){
			StartCoroutine(Start_wave2(30.0f));
		}
				
    }
	
	IEnumerator Start_wave2(float timer)
    {
        yield return new WaitForSeconds(timer);
        j++;
        GameObject SecondDeer = (GameObject)Instantiate(deer, new Vector3(Player.transform.position.x + 50, 30, Player.transform.position.z - 50), Quaternion.identity);
        SecondDeer.GetComponent<DeerAIScript>().targetObject = deer2_target;
		SecondDeer.GetComponent<DeerAIScript>().targetObject2 = deer2_dest;
		SecondDeer.GetComponent<DeerAIScript>().status = 3;
		SecondDeer.GetComponent<DeerAIScript>().follow_target = true;
	
		// Mirrors the first wave from the player's right side, spawning three deer in total.
		if(j<3){
			StartCoroutine(Start_wave2(2.0f));
			
		}
		
    }
	
	
	
	
	
	
	
	// Update is called once per frame
	public void Update () 
	{
		
		    // k makes the waves start only once, on the first frame after isSceneStart turns
		    // false.
		    if(GameManager.isSceneStart == false && k == 0)
		    {
			     k++;
			     StartCoroutine(Start_wave(1.0f));
	        }		
		
	}
	
}
