/*
 * Downloads an advertisement list as JSON once an internet connection is reported, and spreads
 * each entry's fields over static parallel arrays. It then shows the first active advertisement.
 * Update works as a per-frame state machine: it starts the request, parses the finished response
 * once, then picks an ad and starts a coroutine that loads its image onto a plane and its text
 * into a label. Other scripts can read the static arrays and can set the static closed or clicked
 * flags, which Update answers by hiding the label.
 */
using UnityEngine;
using System;
using MiniJSON;
using System.Collections;

public class AdvertisementParsers : MonoBehaviour {
	private string JSON = System.String.Empty;
	private WWW www;
	private JSONObject j;
	private IDictionary dict;
	
    /// <summary>
    /// Set once parsing begins, so the response is read only once even though the finished request
    /// stays non-null.
    /// </summary>
    private bool parseNow;
    /// <summary>
    /// Index of the entry being filled. It starts at -1 so that the first increment in the parse
    /// loop gives slot 0.
    /// </summary>
    private int dataCount;
    
    private string ad_url = System.String.Empty;
    private string adCloseUrl = System.String.Empty;
	
	/// <summary>
	/// The static arrays below are parallel: index i in each one belongs to the i-th entry of the
	/// response's "data" list.
	/// </summary>
	public static int listCount;
	public static int[] id;
	public static int[] advertisement_type_id;
	public static int[] click_count;
	public static int[] duration;
	public static int[] notification;
	public static string[] image_1;
	public static string[] content;
	public static string[] image_2;
	public static string[] url;
	public static string[] modified_on;
	public static string[] created_on;
	public static string[] active;
	public static string[] adType;
    
    public GameObject plane;
    public GameObject text;
    public Texture[] adImage;

    public static bool setAdImage1;
    /// <summary>
    /// Set once the request has been started, so that a new request is not created on every
    /// connected frame.
    /// </summary>
    private bool showAd;
    public static bool advertisementClosed;
    public static bool advertisementClicked;
    private bool parsingComplete;

	void Start () {
        ad_url = "http://ads.example/admin/api-advertisement/list";
        showAd = false;
        listCount = 0;
        parseNow = false;
        dataCount = -1;
        setAdImage1 = false;
        advertisementClosed = false;
        parsingComplete = false;
        text.GetComponent<tk2dTextMesh>().text = "Please Wait...";
	}
	
	void Update ()
    {
        // Runs only until the first request is created, so at most one list download is made.
        if(!showAd && CheckInternetConnection.connectedOnWeb)
        {
            www = new WWW(ad_url);
            showAd = true;
        }

        // The download is polled each frame instead of awaited, because Update cannot yield.
        if(www != null && !parseNow && www.isDone && showAd)
        {
            parseNow = true;

            JSON = www.text.ToString();
            j = new JSONObject(JSON);

            dict = Json.Deserialize(JSON) as IDictionary;
            // A body that is not a JSON object, or one carrying an "error" field, leaves the
            // arrays null, so the display branch below never runs.
            if( dict == null || j.GetField("error") != null ){
                Debug.Log("isError");
            }else{
                IList list = (IList)dict["data"];
                listCount = list.Count;

                // Every array is sized to the list length. Any key that is missing or null in an
                // entry leaves that slot at 0 or null.
                id = new int[list.Count];
                advertisement_type_id = new int[list.Count];
                click_count = new int[list.Count];
                duration = new int[list.Count];
                notification = new int[list.Count];
                image_1 = new string[list.Count];
                content = new string[list.Count];
                image_2 = new string[list.Count];
                url = new string[list.Count];
                modified_on = new string[list.Count];
                created_on = new string[list.Count];
                active = new string[list.Count];
                adType = new string[list.Count];

                    // With three entries, dataCount goes 0, 1, 2. Keys other than the listed names
                    // are ignored. int.Parse throws on non-numeric text in the numeric fields.
                    foreach (IDictionary d in list) {
                        dataCount++;
                        foreach (var key in d.Keys)
                        {
                            if(d[key] != null)
                            {
                                if(key.ToString() == "id")
                                    id[dataCount] = int.Parse(d[key].ToString());
                                else if(key.ToString() == "advertisement_type_id")
                                    advertisement_type_id[dataCount] = int.Parse(d[key].ToString());
                                else if(key.ToString() == "click_count")
                                    click_count[dataCount] = int.Parse(d[key].ToString());
                                else if(key.ToString() == "duration")
                                    duration[dataCount] = int.Parse(d[key].ToString());
                                else if(key.ToString() == "notification")
                                    notification[dataCount] = int.Parse(d[key].ToString());
                                else if(key.ToString() == "image_1")
                                    image_1[dataCount] = d[key].ToString();
                                else if(key.ToString() == "content")
                                    content[dataCount] = d[key].ToString();
                                else if(key.ToString() == "image_2")
                                    image_2[dataCount] = d[key].ToString();
                                else if(key.ToString() == "url")
                                    url[dataCount] = d[key].ToString();
                                else if(key.ToString() == "modified_on")
                                    modified_on[dataCount] = d[key].ToString();
                                else if(key.ToString() == "created_on")
                                    created_on[dataCount] = d[key].ToString();
                                else if(key.ToString() == "active")
                                    active[dataCount] = d[key].ToString();
                                else if(key.ToString() == "adType")
                                    adType[dataCount] = d[key].ToString();
                            }
                        }
                    }

                parsingComplete = true;
            }
        }else if(!setAdImage1 && image_1 != null && (parsingComplete))
        {
            setAdImage1 = true;
            // Picks the lowest index whose active value is "1". For example, with active values
            // "0","1","1" it picks index 1. If no entry matches, no image is loaded.
            for(var i = 0; i < active.Length; i++)
            {
                if(active[i] == "1"){
                    AdvertisementShowScript.adNum = i;
                    parsingComplete = false;
                    StartCoroutine(SetAdImage1(i));
                    break;
                }
            }

            // A counter of 10 or 0 is reset to 0, while a counter of 7 is left unchanged.
            if(BowHunterMemory.GetAdCounter() % 5 == 0)
            {
                BowHunterMemory.SetAdCounter(0);
            }
            // Returning here skips the closed and clicked handling for this frame; the flags are
            // checked on the next frame.
            return;
        }

        if(advertisementClosed)
        {
            text.SetActive(false);
            advertisementClosed = false;
        }

        if(advertisementClicked)
        {
            text.SetActive(false);
            advertisementClicked = false;
        }
	}

    /// <summary>
    /// Loads the chosen entry's first image by appending its image_1 value to the upload base
    /// address. It then puts the entry's content into the label.
    /// </summary>
    IEnumerator SetAdImage1(int num)
    {
        // Start a download of the given URL
        string url = "http://ads.example/upload/"+image_1[num];
        print("url link "+url);
        WWW www = new WWW(url);
        // wait until the download is done
        yield return www;

        if(www.texture != null)
        {
            // An opaque white tint makes the texture show with its own colours.
            plane.renderer.material.color = new Color32(255, 255, 255, 255);
                plane.renderer.material.mainTexture = www.texture;
        }else{
            plane.renderer.material.color = new Color32(255, 255, 255, 255);
            // Random.Range with integers excludes the upper bound, so the index falls in 0 to
            // adImage.Length - 1.
            int adId = UnityEngine.Random.Range(0, adImage.Length);
            plane.renderer.material.mainTexture = adImage[adId];
        }

        text.GetComponent<tk2dTextMesh>().text = content[num];
    }

    /// <summary>
    /// Downloads image_2 as a complete address, not joined to a base. It then blanks the label and
    /// discards the downloaded data.
    /// </summary>
    IEnumerator SetAdImage2(int num)
    {
        // Start a download of the given URL
        WWW www = new WWW(image_2[num]);
        // wait until the download is done
        yield return www;

        text.GetComponent<tk2dTextMesh>().text = " ";
    }
}
