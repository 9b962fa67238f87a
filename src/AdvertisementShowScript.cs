/*
 * Picks a random advertisement slot on start. It can then download that slot's two images from the
 * AdvertisementParsers URLs onto two renderers, blanking the text label as each image arrives.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AdvertisementShowScript : MonoBehaviour
{
		
		public int numOfAdvertisement;
		
		public static bool showAd;
		
		public GameObject image1;
		public GameObject image2;
		public GameObject text;
	
		public static int adNum = 0;
		// Use this for initialization
		void Start ()
		{		
				// Both bounds are ints, so Random.Range returns 0 to 4 and CeilToInt leaves the
				// value unchanged. Indexing the image lists with it needs at least five entries.
				adNum = Mathf.CeilToInt(Random.Range(0,5));
				showAd = false;
				text.SetActive (true);
		}
	
		// Update is called once per frame
		void Update ()
		{
				if (showAd && AdvertisementParsers.listCount > 0) {
					
				}
		
		}
		
		IEnumerator SetAdImage1 ()
		{
				WWW www = new WWW (AdvertisementParsers.image_1 [adNum]);		
				yield return www;
				image1.renderer.material.mainTexture = www.texture;
				text.GetComponent<tk2dTextMesh> ().text = " ";		
		}
		
		IEnumerator SetAdImage2 ()
		{
				WWW www = new WWW (AdvertisementParsers.image_2 [adNum]);		
				yield return www;
				image2.renderer.material.mainTexture = www.texture;
				text.GetComponent<tk2dTextMesh> ().text = " ";		
		}
}
