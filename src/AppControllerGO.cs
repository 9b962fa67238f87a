/*
 * When iOSMemoryWarningReceiver is called, it forces a garbage collection and then unloads assets
 * nothing references; it ignores the message.
 */
using UnityEngine;

public class AppControllerGO : MonoBehaviour {

	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	 public void iOSMemoryWarningReceiver(string msg)
    {
        System.GC.Collect();
        Resources.UnloadUnusedAssets();
    }
}
