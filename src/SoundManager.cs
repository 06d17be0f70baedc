using System;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Plays sounds and music through audio sources on an object kept across scenes; each clip of
	/// the music bundle is named after its sound or music type. A new music fades the old one out
	/// and fades in.
	/// </summary>
	public class SoundManager
	{
		const float FadeTime = 0.5f;

		public static SoundManager Instance { get; private set; }

		readonly AssetBundleManager AssetBundleManager;
		readonly AudioSource SoundSource;
		readonly AudioSource MusicSource;
		MusicType Music = MusicType.None;
		MusicType NextMusic = MusicType.None;

		public SoundManager(SettingsManager settingsManager, AssetBundleManager assetBundleManager)
		{
			AssetBundleManager = assetBundleManager;

			var gameObject = new GameObject("SoundManager");
			UnityEngine.Object.DontDestroyOnLoad(gameObject);
			SoundSource = gameObject.AddComponent<AudioSource>();
			MusicSource = gameObject.AddComponent<AudioSource>();
			MusicSource.loop = true;

			Instance = this;
		}

		public void OnUpdate(float elapse)
		{
			if (NextMusic == Music)
			{
				MusicSource.volume = Math.Min(1f, MusicSource.volume + elapse / FadeTime);
				return;
			}

			MusicSource.volume = Math.Max(0f, MusicSource.volume - elapse / FadeTime);
			if (MusicSource.volume > 0f && MusicSource.isPlaying)
			{
				return;
			}

			Music = NextMusic;
			MusicSource.Stop();
			MusicSource.volume = 0f;
			if (Music != MusicType.None)
			{
				MusicSource.clip = LoadClip(Music.ToString());
				MusicSource.Play();
			}
		}

		public void Play(SoundType soundType)
		{
			SoundSource.PlayOneShot(LoadClip(soundType.ToString()));
		}

		public void PlayMusic(MusicType musicType)
		{
			NextMusic = musicType;
		}

		public void StopAll()
		{
			SoundSource.Stop();
			MusicSource.Stop();
			Music = NextMusic = MusicType.None;
		}

		AudioClip LoadClip(string name)
		{
			return AssetBundleManager.Load<AudioClip>(AssetBundleManager.AssetType.Music, name);
		}
	}
}
