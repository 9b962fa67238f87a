// Stand-in for UnityEngine's audio and legacy animation: plays nothing; keeps volume/pitch and which clip is playing by name.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioClip : Object { }

	public sealed class AudioSource : Behaviour
	{
		public float pitch { get; set; } = 1f;
		public float volume { get; set; } = 1f;

		public void PlayOneShot(AudioClip clip) { }
		public void Stop() { }
	}

	public enum WrapMode { Default = 0, ClampForever = 8 }

	public sealed class AnimationState
	{
		public string name { get; internal set; }
		public float speed { get; set; } = 1f;
		public WrapMode wrapMode { get; set; }
	}

	public sealed class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		string current;

		public bool isPlaying { get; private set; }

		// Clips are not loaded here, so a state is made the first time a name is asked for.
		public AnimationState this[string name]
		{
			get
			{
				AnimationState state;
				if (!states.TryGetValue(name, out state)) states[name] = state = new AnimationState { name = name };
				return state;
			}
		}

		public bool Play(string animation)
		{
			current = this[animation].name;
			isPlaying = true;
			return true;
		}

		public void CrossFade(string animation) { Play(animation); }

		public bool IsPlaying(string name) { return isPlaying && current == name; }
	}
}
