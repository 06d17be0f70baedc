using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class AssetBundleManager
	{
		public enum AssetType
		{
			Atlas, BlueBackground, BackgroundsScene, BackgroundsAssets, Logo, Music, StoreItem,
			PuzzleTextures, PuzzleBackgroundsSmall, PuzzleBackgroundsOrig, Database, LevelTable,
			LocalizationSequelDialog, LocalizationBase, LocalizationAddon1, LocalizationFlag,
		}

		public AssetBundleManager(ApplicationConfig applicationConfig, IResourceLoader resourceLoader) { throw new NotImplementedException(); }
		public void Init() { throw new NotImplementedException(); }
		public void OnUpdate() { throw new NotImplementedException(); }
		public bool Loaded { get { throw new NotImplementedException(); } }
		public T Load<T>(AssetType type, string name) where T : UnityEngine.Object { throw new NotImplementedException(); }
		public string LoadFromFile(AssetType type) { throw new NotImplementedException(); }
		public string LoadFromFile(AssetType type, string languageId) { throw new NotImplementedException(); }
		public Maybe<string> GetPath(AssetType type, string name) { throw new NotImplementedException(); }
	}
}
