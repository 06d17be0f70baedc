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
		readonly Dictionary<string, AssetBundle> BundleDictionary = new Dictionary<string, AssetBundle>();
		readonly Queue<KeyValuePair<string, string>> LoadQueue = new Queue<KeyValuePair<string, string>>();
		bool Inited;

		public AssetBundleManager(ApplicationConfig applicationConfig, IResourceLoader resourceLoader)
		{
			ApplicationConfig = applicationConfig;
			ResourceLoader = resourceLoader;
		}

		/// <summary>
		/// Of the per-language assets only the flags are bundles, one per language.
		/// </summary>
		public void Init()
		{
			foreach (var param in ApplicationConfig.AssetParam.Where(p => p.Key != AssetType.LevelTable))
			{
				LoadQueue.Enqueue(new KeyValuePair<string, string>(GetKey(param.Key, null), param.Value));
			}
			foreach (var param in ApplicationConfig.AssetParamLanguage[AssetType.LocalizationFlag])
			{
				LoadQueue.Enqueue(new KeyValuePair<string, string>(GetKey(AssetType.LocalizationFlag, param.Key), param.Value));
			}
			Inited = true;
		}

		public void OnUpdate()
		{
			if (LoadQueue.Count > 0)
			{
				var bundle = LoadQueue.Dequeue();
				BundleDictionary[bundle.Key] = AssetBundle.LoadFromFile(Path.Combine(Application.streamingAssetsPath, bundle.Value));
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
			return Load<T>(type, null, name);
		}

		public T Load<T>(AssetType type, string languageId, string name) where T : UnityEngine.Object
		{
			return BundleDictionary[GetKey(type, languageId)].LoadAsset<T>(name);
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
			if (!BundleDictionary[GetKey(type, null)].GetAllAssetNames().Contains(name))
			{
				return Maybe<string>.Nothing();
			}
			return new Maybe<string>(ApplicationConfig.AssetParam[type] + "/" + name);
		}

		static string GetKey(AssetType type, string languageId)
		{
			return type + "/" + languageId;
		}
	}
}
