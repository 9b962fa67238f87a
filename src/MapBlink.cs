using UnityEngine;
using System.Collections;

public class MapBlink : MonoBehaviour {
	
	public GameObject[] mapIcons;
	public GameObject mapArrows;
	int i;
	bool setIcons;
	public GameObject actionCamera;
	public GameObject minimap;
	public GameObject playerIcon;
	bool iconSizeChanged;
	
	void Start () {
		setIcons = false;
		mapIcons = GameObject.FindGameObjectsWithTag ("mapIcon");
		mapArrows = GameObject.Find ("_MapArrows");
		playerIcon = GameObject.Find ("Icon0");
		iconSizeChanged = false;
 	}
	
	void Update () {
		
		// When the deer count no longer matches the icons, the icons are fetched again and the
		// blink coroutine starts if it is not already running. It runs forever, so it starts only once.
		if(GameManager.isSceneStart == false)
		{
			if(mapIcons.Length != ThrowFood.deers.Count && actionCamera.camera.enabled == false)
			{
				mapIcons = GameObject.FindGameObjectsWithTag ("mapIcon");
				mapArrows = GameObject.Find ("_MapArrows");
				playerIcon = GameObject.Find ("Icon0");
				if(setIcons == false)
				{
					StartCoroutine(StartBlink());
					setIcons = true;
				}
				
			}
			else if(setIcons == false)
			{
				mapArrows = GameObject.Find ("_MapArrows");
				playerIcon = GameObject.Find ("Icon0");
				StartCoroutine(StartBlink());
				setIcons = true;
			}
		}
	}
	
	IEnumerator StartBlink () {
		yield return new WaitForSeconds(2.0f);
		
		while(true)
		{
			// A cycle of 4 seconds shown at size 20, then 4 seconds at size 0. It starts after a
			// 2-second delay.
			minimap.GetComponent<NJGMapOnGUI>().iconSize = 20;
			
			yield return new WaitForSeconds(4.0f);
			
			if(iconSizeChanged == false)
			{
				minimap.GetComponent<NJGMapOnGUI>().iconSize = 0;
				iconSizeChanged = true;
			}
			
			yield return new WaitForSeconds(4f);
			if(iconSizeChanged == true)
			{
				iconSizeChanged = false;
			}
		}
	}
}
