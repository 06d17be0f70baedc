// Part of the Unity engine stand-in: plays no sound; keeps what it would be playing.
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		/// <summary>Names of the clips played once since the player last showed them.</summary>
		public static readonly List<string> OneShots = new List<string>();

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { OneShots.Add(clip.name); }
	}
}
