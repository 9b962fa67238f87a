/*
 * Draws a debug drop-down of thirty progression hunts during level selection. While isCheatActive
 * is set, it writes the picked hunt into ProShopManager.ProgressionHuntNumberR3. Otherwise each
 * GUI pass resyncs both the index and that shared number from the value saved in BowHunterMemory.
 */
using UnityEngine;

public class CheatProgressive : MonoBehaviour {
	private ComboBox comboBoxControl = new ComboBox();
	private GUIContent[] comboBoxList;
	private GUIStyle listStyle = new GUIStyle();
	int selectedItemIndex=0;
	/// <summary>
	/// Public static and reset to false in Start, so the picker starts hidden each time this
	/// component starts.
	/// </summary>
	public static bool isCheatActive;
	// Use this for initialization
	void Start () {
	
		selectedItemIndex = BowHunterMemory.GetProgressionhuntNumberR3();
		comboBoxList = new GUIContent[30];
		// Labels are one-based, so index 0 reads Progression Hunt1 and index 29 reads Progression
		// Hunt30.
		for(int index =0 ; index<30 ; index ++) {
			comboBoxList[index] = new GUIContent("Progression Hunt" + (index + 1));
		}
		
		listStyle.normal.textColor = Color.white;
		listStyle.onHover.background =
		listStyle.hover.background = new Texture2D(2, 2);
		listStyle.padding.left =
		listStyle.padding.right =
		listStyle.padding.top =
		listStyle.padding.bottom = 4;
		
		isCheatActive=false;
	}

	void OnGUI () { 
	    
		GUI.color = Color.white;
		if(ProShopManager.isLevelSelection && MissionManager.ProgreassionHunt==true && !ProShopManager.show_upgrade_prompt)
		{
			if(isCheatActive==false)
			{
				selectedItemIndex=BowHunterMemory.GetProgressionhuntNumberR3();
				ProShopManager.ProgressionHuntNumberR3=BowHunterMemory.GetProgressionhuntNumberR3();
				
			}
			if(isCheatActive==true)
			{
				selectedItemIndex=comboBoxControl.GetSelectedItemIndex();
				selectedItemIndex = comboBoxControl.List(  new Rect (Screen.width/2 -350,125 , 400, 125), comboBoxList[selectedItemIndex].text, comboBoxList, listStyle);
				GUI.Label(new Rect(50,70,400,75), "You picked " + comboBoxList[selectedItemIndex].text + "!");
				// Turns the zero-based pick back into a hunt number, so index 4 becomes hunt 5.
				// This is skipped while the shared number is below 1.
				if(ProShopManager.ProgressionHuntNumberR3>=1)
				{
					ProShopManager.ProgressionHuntNumberR3=(selectedItemIndex+1);
				}
			}
			
		}
	}
}
