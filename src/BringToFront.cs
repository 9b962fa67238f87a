/*
 * Draws an arrow with immediate-mode GUI at the left edge, sized to a fifth of the screen, and
 * swaps between two textures by counting repaint passes, one a frame.
 */
using UnityEngine;

public class BringToFront : MonoBehaviour {
    //this script used to help bring to front pixels names during loading screens (and make sure they are above other texts in hierarchy)
    //set up for animation to make sure arrow blinks proper amount of time, and pauses (that's the i+, and i> and i < numbers)
    public Texture2D inst, inst1;
	public Texture2D Inst;
	public float width;
	public float height;
	public float width2;
	public float height2;
	int i;

	//sets inital texture for arrow
	void Start () {
		Inst = inst;
		i = 0;
		//set width and height and width 2 and heigh 2
		width = Screen.width/5;
		height = Screen.height/5;
		width2 = width;
		height2 = height;
	}

	//this is for animation to make arrow blink 
	//and actual setup for texture being rendered with position, width, and height
	void OnGUI(){
		GUI.depth = 0;
		GUI.DrawTexture (new Rect(0, Screen.height/3.5f, width, height), Inst);
		// OnGUI can run several times per frame, so only the repaint pass counts. After the first
		// cycle, inst1 shows for counts 0 to 60 and inst for counts 61 to 120.
		if (Event.current.type == EventType.Repaint) i++;
		if (i > 60) {
			Inst = inst;
				if(i>120){
				Inst=inst1;
				i=0;
			}
		}
	}
}
