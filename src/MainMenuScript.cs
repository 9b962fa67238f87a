// Keeps the music volume the pro shop's sound camera reads, from the main menu's music option.
using UnityEngine;

public class MainMenuScript : MonoBehaviour {
	public static float music_volume;

	void Update () {
		if(OptionManager.music)
			music_volume = 1f;
		else
			music_volume = 0f;
	}
}
