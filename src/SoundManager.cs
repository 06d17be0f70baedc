using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SoundManager
	{
		public static SoundManager Instance { get { throw new NotImplementedException(); } }
		public SoundManager(SettingsManager settingsManager, AssetBundleManager assetBundleManager) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public void Play(SoundType soundType) { throw new NotImplementedException(); }
		public void PlayMusic(MusicType musicType) { throw new NotImplementedException(); }
		public void StopAll() { throw new NotImplementedException(); }
	}
}
