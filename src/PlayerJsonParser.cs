/*
 * Downloads the current player's profile once and copies its fields into public static values that
 * other scripts read for stats, currencies and appearance. The player id comes from
 * BowHunterMemory.GetPlayerID when Start builds the request, and Update waits for the reply and
 * parses it in the frame it completes. Unlike the tournament and pack lists, the reply's data
 * field holds a single object, so its keys are read directly rather than per record.
 */
using UnityEngine;
using System.Collections;
using MiniJSON;
using System;


public class PlayerJsonParser : MonoBehaviour {

		string JSON;

			WWW www;
			JSONObject j;
			IDictionary dict;
			/// <summary>
			/// This initializer is overwritten in Start, so the id in effect is the one
			/// BowHunterMemory returns when Start runs.
			/// </summary>
			public string url = "https://game-api.example/admin/api-player/list/"+BowHunterMemory.GetPlayerID();

	bool parseNow;
    
    public static int id;
    public static string name;
    public static string email;
    public static string gender;
    public static string socialType;
    public static int socialId;
    public static int xpPoint;
    public static int totalNormalCurrency;
	public static int totalPremiumCurrency;
	public static int totalEnergy;
	public static int challengeAmoutEscrow;
	public static string lastLevelName;
	public static string active;
	public static string createOn;
	public static string modifyOn;
    public static int dressPickId;
    public static int hairColorId;
    public static int skinColorId;
	public static float challenge_amount_escrow;
	public static int current_level;
	public static int current_region;
    public static string haircolor;
    public static string skincolor;
	// Use this for initialization
	void Start () {
				url = "https://game-api.example/admin/api-player/list/"+BowHunterMemory.GetPlayerID();
				// Escapes characters in the path that are not allowed in a URI before the request
				// is made.
				url = Uri.EscapeUriString (url);
				www = new WWW (url);
				parseNow = false;
	}
	
	// Update is called once per frame
	void Update () {
				if (!parseNow) {


						if (www.isDone) {
				
								// Set before parsing so the reply is handled once.
								parseNow = true;
								print(www.text.ToString());
								JSON = www.text.ToString ();
								j = new JSONObject (JSON);
								dict = (IDictionary)Json.Deserialize (JSON); 
								if (dict == null || j.GetField ("error") != null) {
										Debug.Log ("isError");
								} else {

										// data is cast to a dictionary; a reply whose data is a
										// list would throw here.
										IDictionary l = (IDictionary)dict ["data"]	;
										Debug.Log ("List Count " + l.Count);

					      
													foreach (var key in l.Keys) {
							
							
															
							
															// Null values are skipped, so those statics keep
															// whatever they held before.
															if (l [key] != null) {


																	// Exact key matches in an else-if chain, so each key
																	// fills at most one field.
																	if (key.ToString () == "id") {

										           								 id = int.Parse (l [key].ToString ());
								

            }else if (key.ToString () == "name")  {

                name = l [key].ToString ();

            }
           else if (key.ToString () == "email") {

                email = l [key].ToString ();

            }

           else if (key.ToString () == "gender") {

                gender = l [key].ToString ();

            }

           else if (key.ToString () == "socialType") {

                socialType = l [key].ToString ();

            }

           else if (key.ToString () == "socialId") {

                // socialId must be integer text that fits in an int, otherwise int.Parse throws
                // and the remaining keys are not read.
                socialId = int.Parse (l [key].ToString ());

            }

             else if (key.ToString () == "xpPoint") {

                xpPoint = int.Parse (l [key].ToString ());
								Debug.Log("xpPoint "+xpPoint);
            }

             else if (key.ToString () == "totalNormalCurrency") {

                totalNormalCurrency = int.Parse (l [key].ToString ());
            }

             else if (key.ToString () == "totalPremiumCurrency") {

                totalPremiumCurrency = int.Parse (l [key].ToString ());

            }
             else if (key.ToString () == "totalEnergy") {

                totalEnergy = int.Parse (l [key].ToString ());

            }
            else if (key.ToString () == "challengeAmoutEscrow") {

                // challengeAmoutEscrow is parsed as an int, while the key challenge_amount_escrow
                // below is parsed as a float into a separate field; both can be present.
                challengeAmoutEscrow = int.Parse (l [key].ToString ());
								Debug.Log("challengeAmoutEscrow "+challengeAmoutEscrow);
            }
           else if (key.ToString () == "lastLevelName") {

                lastLevelName = l [key].ToString ();
								Debug.Log("lastLevelName "+lastLevelName);
            }
            else if (key.ToString () == "active") {

                active =l [key].ToString ();
												Debug.Log("active "+active);
            }
            else if (key.ToString () == "createOn") {

                createOn = l [key].ToString ();
										Debug.Log("createOn "+createOn);
            }
           else if (key.ToString () == "modifyOn") {

                modifyOn =l [key].ToString ();
												Debug.Log("modifyOn "+modifyOn);
            }
            else if (key.ToString () == "dressPickId") {

                // Appearance ids are stored next to the haircolor and skincolor strings read
                // further down.
                dressPickId = int.Parse (l [key].ToString ());
								Debug.Log("dressPickId "+dressPickId);
            }

             else if (key.ToString () == "hairColorId") {

                hairColorId = int.Parse (l [key].ToString ());
								Debug.Log("hairColorId "+hairColorId);
            }

             else if (key.ToString () == "skinColorId") {

                skinColorId = int.Parse (l [key].ToString ());
								Debug.Log("skinColorId "+skinColorId);
            }

           else if (key.ToString () == "challenge_amount_escrow") {

								challenge_amount_escrow = float.Parse (l [key].ToString ());
								Debug.Log("challenge_amount_escrow "+challenge_amount_escrow);
						}
						else if (key.ToString () == "current_level") {

								current_level = int.Parse (l [key].ToString ());
								Debug.Log("current_level "+current_level);
						}
						else if (key.ToString () == "current_region") {

								current_region = int.Parse (l [key].ToString ());
								Debug.Log("current_region "+current_region);
						}
							else if (key.ToString () == "haircolor") {

                haircolor =l [key].ToString ();
								Debug.Log("haircolor "+haircolor);
            }
             else if (key.ToString () == "skincolor") {

                skincolor =l [key].ToString ();
												Debug.Log("skincolor "+skincolor);
            }
						}   
							}
	

				

						}




					}
				}



	

	}

}
