/*
 * Plays one randomly chosen clip from Sounds through the attached AudioSource when the object
 * starts, and ties that source's pitch to Time.timeScale with a floor of 0.5, both at start and
 * every frame. Start caches the AudioSource only when Sounds has entries, and Update works only
 * through that cache, so a null or empty array leaves the pitch untouched.
 */
using UnityEngine;

/// <summary>
/// This script is intended to be attached to a Gameobject that has an AudioSource
/// Everytime the game object is loaded into a new scene, this script will play one of a group of sounds
/// This script is useful for ambient sounds
/// </summary>
[RequireComponent (typeof (AudioSource))]
public class AS_SoundOnHit : MonoBehaviour
{
	private AudioSource audiosource; //target AudioSource
	public AudioClip[] Sounds; //Group of sounds that can be chosen from

	// Use this for initialization
	void Start ()
	{
		if(audio != null && Sounds != null && Sounds.Length > 0) //for extra security - checking the sounds array for entries and the AudioSource component for being there
		{
			audiosource = audio; //store AudioSource component in cache
			audiosource.pitch = Time.timeScale; //adjust pitch to current timeScale
			if(audiosource.pitch < 0.5f) //if timeScale is too low
				audiosource.pitch = 0.5f; //set a minimum pitch, or the sound may not be audible because it is pitched too low
			// The integer overload excludes the upper bound, so with three clips the index is 0, 1
			// or 2.
			audiosource.PlayOneShot(Sounds[Random.Range(0, Sounds.Length)]); //play a random sound from the group of sounds
		}
	}

	/// <summary>
	/// It is possible that the script is executed before we can read the Time.timeScale variable.
	/// Therefore we need to check per frame for its availability 
	/// </summary>
	void Update ()
	{
		if(audiosource != null && Sounds != null && Sounds.Length > 0) //check for audiosource and sound array again
		{
			audiosource.pitch = Time.timeScale; //adjust pitch to current timeScale
			if(audiosource.pitch < 0.5f) //if timeScale is too low
				audiosource.pitch = 0.5f; //set a minimum pitch, or the sound may not be audible because it is pitched too low
		}
	}
}
