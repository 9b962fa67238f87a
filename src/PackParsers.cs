/*
 * Downloads the purchasable pack list once at start and copies each pack's fields into public
 * static parallel arrays that other scripts index by pack position. Start sends the request;
 * Update polls it each frame and parses the reply in the frame it finishes, logging each value it
 * stores.
 */
using UnityEngine;
using System.Collections;
using MiniJSON;


public class PackParsers : MonoBehaviour {

	string JSON;

	WWW www;
	JSONObject j;
	IDictionary dict;

	public string url="https://packs.example/huntinggame/public/admin/api-rest";

	bool parseNow;
	int dataCount;

	public static int[] id;
	public static string[] name;
	public static float[] price;
	public static int[] bucks;
	public static int[] gold_coins;
	public static string[] created_on;
	public static string[] active;

	// Use this for initialization
	void Start () {
		// The request uses the url field, and a value set in the Inspector replaces the
		// initializer before Start runs.
		www=new WWW (url);
		parseNow = false;
		dataCount = -1;
	}
	
	// Update is called once per frame
	void Update () {


		if (!parseNow) {


			if (www.isDone) {
				
				// Set first so the reply is read in one frame only.
				parseNow = true;
				print(www.text.ToString());
				JSON = www.text.ToString ();
				j = new JSONObject (JSON);
				dict = (IDictionary)Json.Deserialize (JSON); 
				if (dict == null || j.GetField ("error") != null) {
					Debug.Log ("isError");
				} else {

					IList l = (IList)dict ["data"];
					Debug.Log ("List Count " + l.Count);

				// Each array gets one slot per pack; a key missing from a pack leaves that slot at
				// its default, 0 or null.
				id=new int[l.Count];
				name=new string[l.Count];
				price=new float[l.Count];
				bucks=new int[l.Count];
				gold_coins=new int[l.Count];
				created_on=new string[l.Count];
				active=new string[l.Count];

				foreach (IDictionary ll in l) {

					
					dataCount++;
				
					foreach (var key in ll.Keys) {

						if (ll [key] != null) {


							// Keys must match exactly; unknown keys and null values are skipped.
							if (key.ToString () == "id") {

								id [dataCount] = int.Parse (ll [key].ToString ());

								Debug.Log ("ids "+dataCount+" " + id [dataCount]);

							}else if (key.ToString () == "name")  {

								name [dataCount] = ll [key].ToString ();

								Debug.Log ("name "+dataCount+" " + name [dataCount]);

							}

							else if (key.ToString () == "price") {

								// price is parsed as a float, while bucks and gold_coins need
								// integer text or int.Parse throws.
								price [dataCount] = float.Parse (ll [key].ToString ());

								Debug.Log ("price "+dataCount+" " + price [dataCount]);

							}

							else if (key.ToString () == "bucks") {

								bucks [dataCount] = int.Parse (ll [key].ToString ());

								Debug.Log ("bucks "+dataCount+" " + bucks [dataCount]);

							}

							else if (key.ToString () == "gold_coins") {

								gold_coins [dataCount] = int.Parse (ll [key].ToString ());

								Debug.Log ("gold_coins "+dataCount+" " + gold_coins [dataCount]);

							}

							else if (key.ToString () == "created_on") {

								created_on [dataCount] = ll [key].ToString ();

								Debug.Log ("created_on "+dataCount+" " + created_on [dataCount]);

							}

							else if (key.ToString () == "active") {

								active [dataCount] = ll [key].ToString ();

								Debug.Log ("active "+dataCount+" " + active [dataCount]);

							}



						

						}






					}

				}




				}




			}


		}


	}
}
