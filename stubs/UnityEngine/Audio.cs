// Stand-in for Unity's audio: sources keep what they play instead of playing it; clips are names.
using System.Collections.Generic;

namespace UnityEngine
{
	public class AudioClip : Object
	{
		public AudioClip(string name)
		{
			this.name = name;
		}
	}

	public class AudioSource : Component
	{
		public AudioClip clip;
		public bool loop;
		public float volume = 1;
		public bool playOnAwake = true;
		public bool isPlaying { get; private set; }
		// Every clip it has started, in order.
		public List<AudioClip> played = new List<AudioClip>();

		public void Play()
		{
			isPlaying = true;
			played.Add(clip);
		}

		public void PlayOneShot(AudioClip clip)
		{
			played.Add(clip);
		}

		public void Stop()
		{
			isPlaying = false;
		}
	}
}
