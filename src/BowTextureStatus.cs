/*
 * Every frame, mirrors the shop's current bow choices onto the model: the body texture and which
 * sight, quiver and stabilizer objects are shown.
 */
using UnityEngine;

public class BowTextureStatus : MonoBehaviour {

	public GameObject[] Sights;
	public GameObject[] Quivers;
	public GameObject[] Stabilizers;
	
	public static int BowTextureNumber;
	
	public Texture[] allTexture;
	
	public GameObject Body;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
		// An out-of-range BowTextureNumber matches nothing, so the body keeps its previous
		// texture.
		for(int i=0;i<allTexture.Length;i++)
		{
			if(BowTextureNumber == i)
			{
			   Body.renderer.material.mainTexture = allTexture[i];
			}
		}
		
		for(int i=0;i<Sights.Length;i++)
		{
			if(ProShopManager.sightEquiped == i)
			{
				Sights[i].SetActive(true);
			}
			else
			{
				Sights[i].SetActive(false);
			}
		}
		
		// currentQuiver and currentStabilizer are one-based, so a value of 1 shows element 0 and 0
		// hides them all, while sightEquiped is zero-based.
		for(int i = 0;i < Quivers.Length;i++)
		{
			if(ProShopManager.currentQuiver-1 == i)
			{
				Quivers[i].SetActive(true);
			}
			else
			{
				Quivers[i].SetActive(false);
			}
		}
		
		for(int i = 0;i < Stabilizers.Length;i++)
		{
			if(ProShopManager.currentStabilizer-1 == i)
			{
				Stabilizers[i].SetActive(true);
			}
			else
			{
				Stabilizers[i].SetActive(false);
			}
		}
		
		
	}
}
