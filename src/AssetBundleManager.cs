using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// After Init, loads one bundle that the config names per update; the level table and the
	/// localization are files read as text.
	/// </summary>
	public class AssetBundleManager
	{
		public enum AssetType
		{
			Atlas, BlueBackground, BackgroundsScene, BackgroundsAssets, Logo, Music, StoreItem,
			PuzzleTextures, PuzzleBackgroundsSmall, PuzzleBackgroundsOrig, Database, LevelTable,
			LocalizationSequelDialog, LocalizationBase, LocalizationAddon1, LocalizationFlag,
		}

		readonly ApplicationConfig ApplicationConfig;
		readonly IResourceLoader ResourceLoader;
		readonly Dictionary<AssetType, AssetBundle> BundleDictionary = new Dictionary<AssetType, AssetBundle>();
		readonly Queue<AssetType> LoadQueue = new Queue<AssetType>();
		readonly Dictionary<string, AssetBundle> LanguageBundleDictionary = new Dictionary<string, AssetBundle>();
		bool Inited;

		public AssetBundleManager(ApplicationConfig applicationConfig, IResourceLoader resourceLoader)
		{
			ApplicationConfig = applicationConfig;
			ResourceLoader = resourceLoader;
		}

		public void Init()
		{
			foreach (var type in ApplicationConfig.AssetParam.Keys.Where(t => t != AssetType.LevelTable))
			{
				LoadQueue.Enqueue(type);
			}
			Inited = true;
		}

		public void OnUpdate()
		{
			if (LoadQueue.Count > 0)
			{
				var type = LoadQueue.Dequeue();
				BundleDictionary[type] = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, ApplicationConfig.AssetParam[type]));
			}
		}

		/// <summary>
		/// True once every bundle queued by Init has been loaded.
		/// </summary>
		public bool Loaded
		{
			get { return Inited && LoadQueue.Count == 0; }
		}

		/// <summary>
		/// Null when the bundle has no such asset.
		/// </summary>
		public T Load<T>(AssetType type, string name) where T : UnityEngine.Object
		{
			return BundleDictionary[type].LoadAsset<T>(name);
		}

		/// <summary>
		/// A bundle the config names per language (the flags) loads when it is first asked for.
		/// </summary>
		public T Load<T>(AssetType type, string languageId, string name) where T : UnityEngine.Object
		{
			var path = ApplicationConfig.AssetParamLanguage[type][languageId];
			if (!LanguageBundleDictionary.TryGetValue(path, out var bundle))
			{
				LanguageBundleDictionary[path] = bundle = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, path));
			}
			return bundle.LoadAsset<T>(name);
		}

		public string LoadFromFile(AssetType type)
		{
			return ResourceLoader.ReadAllText(ApplicationConfig.AssetParam[type]);
		}

		public string LoadFromFile(AssetType type, string languageId)
		{
			return ResourceLoader.ReadAllText(ApplicationConfig.AssetParamLanguage[type][languageId]);
		}

		public Maybe<string> GetPath(AssetType type, string name)
		{
			if (!BundleDictionary[type].GetAllAssetNames().Contains(name))
			{
				return Maybe<string>.Nothing();
			}
			return new Maybe<string>(ApplicationConfig.AssetParam[type] + "/" + name);
		}
	}
}
