// Part of the Unity engine stand-in: plays no sound; keeps what it would be playing.
namespace UnityEngine
{
	public sealed class AudioSource : Behaviour
	{
		public AudioClip clip { get; set; }
		public bool loop { get; set; }
		public float volume { get; set; } = 1;
		public bool isPlaying { get; private set; }

		/// <summary>The last clip played once, for the player's screen.</summary>
		public AudioClip LastOneShot { get; private set; }

		public void Play() { isPlaying = clip != null; }
		public void Stop() { isPlaying = false; }
		public void PlayOneShot(AudioClip clip) { LastOneShot = clip; }
		public void PlayOneShot(AudioClip clip, float volumeScale) { LastOneShot = clip; }
	}
}
