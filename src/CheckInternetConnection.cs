/*
 * Sends one web request at startup and stores in the static connectedOnWeb whether it finished
 * without error; the value stays false until the request completes.
 */
using System;
using UnityEngine;
using System.Collections;

public class CheckInternetConnection : MonoBehaviour {
    public static bool connectedOnWeb = false;

    IEnumerator checkInternetConnection(Action<bool> action){
        WWW www = new WWW("https://www.google.com/");
         yield return www;
        if (www.error != null) {
            action(false);
        } else {
            action(true);
        }
    }
	// Use this for initialization
	void Start () {
        StartCoroutine(checkInternetConnection((isConnected) =>
        {
            connectedOnWeb = isConnected;
        }));
    }
}
