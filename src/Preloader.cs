/*
 * Plays a looping loading animation by swapping GUI textures, one step every playRate Update
 * calls. From the third completed pass on it loads level_int once that level has finished streaming.
 */
using UnityEngine;
public class Preloader : MonoBehaviour {
	
	public GUITexture loading_gui_texture;

	public Texture[] texture;

	public float process_count;

	public static int level_int;
	public static int perloader_int = 1;

    private float percentageLoaded;
	public float playRate;
	public int framePointer;
   	public float timer;

	void Start () 
	{
		process_count = 0;
	}
	
	void Update () 
	{
		TextureAnimation();
	}

	private void TextureAnimation()
	{
		timer ++;
		// timer counts Update calls, not seconds. A pass wraps when framePointer reaches
		// texture.Length - 1, so with 5 textures and playRate 3, textures 0–3 show for 3 calls
		// each and a pass lasts 12 calls.
		if (timer >= playRate && framePointer < texture.Length)
		{
			loading_gui_texture.texture = texture[framePointer];
			
			framePointer++;
			
			if (framePointer == texture.Length - 1){
				process_count ++;
				if (process_count >= 3){
					if (Application.GetStreamProgressForLevel(level_int) == 1f){
						Application.LoadLevel(level_int);
					}
					else{
						percentageLoaded = Application.GetStreamProgressForLevel(level_int) *100;
					}
				}
				framePointer = 0;
			}
			
			timer = 0;
		}
	}
}
