/*
 * Every frame, shows only the panel whose index equals the static panelNum and hides the others.
 * The array needs at least three entries, and any other panelNum hides all three.
 */
using UnityEngine;

public class InAppPurchaseScreen : MonoBehaviour {
	public GameObject[] InAppPurchasePanels;
	public static int panelNum = 0;
	
	// Use this for initialization
	void Start () {
	
	}
	
	void Update () {
		CheckActivePanel(panelNum);
	}
	
	void CheckActivePanel (int panelNum) {
		for (int i=0 ; i<3 ; i++)
		{
			if (panelNum != i)
			{
				InAppPurchasePanels[i].SetActive(false);
			}
			else
			{
				InAppPurchasePanels[i].SetActive(true);
			}
		}
	} 
}
