/*
 * Counts frames: the MeshRenderer shows for frames 1 to 30, hides for frames 31 to 60, and on
 * frame 61 shows again and restarts the count.
 */
using UnityEngine;

public class Blink : MonoBehaviour
{
    //used to blink the mesh renderer on and off
	int i ;

	// Use this for initialization
	void Start () {
		i = 0;
	}
	
	// Update is called once per frame
	void Update () {
		i ++;
		if (i > 30) {
			GetComponent<MeshRenderer>().enabled = false;
			if (i > 60) {
				GetComponent<MeshRenderer>().enabled = true;
				i = 0;
			}
		}
	}
}
