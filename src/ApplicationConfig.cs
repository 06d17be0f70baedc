/*
 * Reads the application settings from configuration text into typed fields. The base Config parses
 * the text into Dictionary, which maps each parameter name to a list of values. The text
 * constructor reads the database path, the flag and the language list first. It then requires a
 * bundle name for every asset type, and for the localized types it requires one per listed
 * language, so UsedLanguageList must be filled before GetParamLanguage runs. Missing required keys
 * throw while the object is being built. The promo values are optional and stay null when absent.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Utils;
using Helper = Utils.Helper;

namespace GameLogic
{
	public class ApplicationConfig : Config
	{
		private const string DataBasePathParam = "database_path";
		private const string UseUnityResourceParam = "use_unity_resource";
		public const string UsedLanguageParam = "used_language";
		public const string AtlasBundleParam = "atlas_bundle";
		public const string BlueBackgroundBundleParam = "blue_background_bundle";
		public const string BackgroundsAssetsBundleParam = "backgrounds_assets_bundle";
		public const string BackgroundsScenesBundleParam = "backgrounds_scenes_bundle";
		public const string DatabaseBundleParam = "database_bundle";
		public const string LocalizationSequelDialogBundleParam = "localization_sequel_dialog_bundle";
		public const string LocalizationBaseBundleParam = "localization_base_bundle";
		public const string LocalizationAddon1BundleParam = "localization_addon1_bundle";
		public const string LocalizationFlagBundleParam = "localization_flag_bundle";
		public const string LogoBundleParam = "logo_bundle";
		public const string LevelTableBundleParam = "level_table_bundle";
		public const string StoreItemBundleParam = "store_item_bundle";
		public const string PuzzleTexturesBundleParam = "puzzle_textures_bundle";
		public const string PuzzleBackgroundsSmallBundleParam = "puzzle_backgrounds_small_bundle";
		public const string PuzzleBackgroundsOrigBundleParam = "puzzle_backgrounds_orig_bundle";
		public const string MusicBundleParam = "music_bundle";

		public const string PromoPortalParam = "promo_portal";
		public const string PromoLangParam = "promo_lang";
		public const string PromoGameNameParam = "promo_game_name";

		/// <summary>
		/// Null unless the text has database_path or the two-argument constructor is used; Inited
		/// uses this to tell whether a real config was loaded.
		/// </summary>
		public readonly string DataBasePath;
		public readonly bool UseUnityResource;

		public readonly List<string> UsedLanguageList = new List<string>();
		/// <summary>
		/// Outer key is the asset type, inner key a language id, value the bundle name for that
		/// language.
		/// </summary>
		public readonly Dictionary<AssetBundleManager.AssetType, Dictionary<string, string>> AssetParamLanguage = new Dictionary<AssetBundleManager.AssetType, Dictionary<string, string>>();
		public readonly Dictionary<AssetBundleManager.AssetType, string> AssetParam = new Dictionary<AssetBundleManager.AssetType, string>();

		public readonly string PromoPortal;
		public readonly string PromoLang;
		public readonly string PromoGameName;

		/// <summary>
		/// Leaves DataBasePath null, so Inited returns false for an object built this way.
		/// </summary>
		public ApplicationConfig()
		{
		}

		public ApplicationConfig(string dataBasePath, bool useUnityResource)
		{
			DataBasePath = dataBasePath;
			UseUnityResource = useUnityResource;
		}

		public ApplicationConfig(string fileText) : base(fileText)
		{
			if (Dictionary.ContainsKey(DataBasePathParam))
			{
				// Only the first value is used when a key lists several.
				DataBasePath = Dictionary[DataBasePathParam].FirstOrDefault();
			}

			if (Dictionary.ContainsKey(UseUnityResourceParam))
			{
				var useUnityResource = Dictionary[UseUnityResourceParam].FirstOrDefault();
				// Only the exact lowercase text "true" turns the flag on; "True" or "1" leave it
				// false.
				if (useUnityResource == "true")
				{
					UseUnityResource = true;
				}
			}

			if (Dictionary.ContainsKey(UsedLanguageParam))
			{
				// Replaces the empty initial list with the parsed list of language ids. Their
				// order matters, because the first entry is the default language.
				UsedLanguageList = Dictionary[UsedLanguageParam];
			}

			// Each call throws when its key is missing, so a config without any of these twelve
			// bundle parameters cannot be constructed.
			GetParam(AssetBundleManager.AssetType.Atlas, AtlasBundleParam);
			GetParam(AssetBundleManager.AssetType.BlueBackground, BlueBackgroundBundleParam);
			GetParam(AssetBundleManager.AssetType.BackgroundsScene, BackgroundsScenesBundleParam);
			GetParam(AssetBundleManager.AssetType.BackgroundsAssets, BackgroundsAssetsBundleParam);
			GetParam(AssetBundleManager.AssetType.Logo, LogoBundleParam);
			GetParam(AssetBundleManager.AssetType.Music, MusicBundleParam);
			GetParam(AssetBundleManager.AssetType.StoreItem, StoreItemBundleParam);
			GetParam(AssetBundleManager.AssetType.PuzzleTextures, PuzzleTexturesBundleParam);
			GetParam(AssetBundleManager.AssetType.PuzzleBackgroundsSmall, PuzzleBackgroundsSmallBundleParam);
			GetParam(AssetBundleManager.AssetType.PuzzleBackgroundsOrig, PuzzleBackgroundsOrigBundleParam);
			GetParam(AssetBundleManager.AssetType.Database, DatabaseBundleParam);
			GetParam(AssetBundleManager.AssetType.LevelTable, LevelTableBundleParam);
			GetParamLanguage(AssetBundleManager.AssetType.LocalizationSequelDialog, LocalizationSequelDialogBundleParam);
			GetParamLanguage(AssetBundleManager.AssetType.LocalizationBase, LocalizationBaseBundleParam);
			GetParamLanguage(AssetBundleManager.AssetType.LocalizationAddon1, LocalizationAddon1BundleParam);
			GetParamLanguage(AssetBundleManager.AssetType.LocalizationFlag, LocalizationFlagBundleParam);

			GetParam(ref PromoPortal, PromoPortalParam);
			GetParam(ref PromoLang, PromoLangParam);
			GetParam(ref PromoGameName, PromoGameNameParam);
		}

		/// <summary>
		/// Optional lookup: if the key is absent the field keeps its previous value, which is null
		/// for the promo fields.
		/// </summary>
		private void GetParam(ref string variable, string param)
		{
			if (Dictionary.ContainsKey(param))
			{
				variable = Dictionary[param].FirstOrDefault();
			}
		}

		private void GetParam(AssetBundleManager.AssetType type, string param)
		{
			if (!Dictionary.ContainsKey(param))
			{
				throw new Exception("Dictionary.ContainsKey(param) == false");
			}

			AssetParam[type] = Dictionary[param].FirstOrDefault();
		}

		private void GetParamLanguage(AssetBundleManager.AssetType type, string param)
		{
			var dictionary = new Dictionary<string, string>();
			// The inner dictionary is registered before it is filled, so an exception partway
			// leaves the entry for this type half complete.
			AssetParamLanguage[type] = dictionary;
			foreach (var language in UsedLanguageList)
			{
				// For example, param "localization_base_bundle" and language "en" give the key
				// "localization_base_bundle[en]".
				var key = ConfigParam(param, language);
				if (!Dictionary.ContainsKey(key))
				{
					throw new Exception($"There is no param {Helper.Envelope(key)}");
				}

				dictionary[language] = Dictionary[key].FirstOrDefault();
			}
		}

		public bool Inited()
		{
			return DataBasePath != null;
		}

		public static string ConfigParam(string param, string languageId)
		{
			return $"{param}[{languageId}]";
		}

		public string GetDefaultLanguageId()
		{
			// Enumerable.First throws when the language list is empty.
			return UsedLanguageList.First();
		}
	}
}
