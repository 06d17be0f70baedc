/*
 * Loads and holds the game's data at startup: sound, database, global settings, items and
 * profiles. It also loads the text for the current language. The constructor order matters.
 * GlobalSettings must exist before ItemDatabase uses it. ProfileManager must exist before
 * SwitchLanguage calls it. A stored language missing from the config is replaced with the default
 * before any language files are read. Tables that do not depend on language are loaded once.
 * SwitchLanguage can be called again later to reload the localized tables and update the number
 * format.
 */
using System;
using System.Collections.Generic;
using DataBaseLib;
using NetLoggerLib;
using static GameLogic.AssetBundleManager;

namespace GameLogic
{
	public class Data
	{
		private readonly AssetBundleManager AssetBundleManager;
		public readonly DataBase DataBase;
		public readonly GlobalSettings GlobalSettings;
		public readonly ItemDatabase ItemDatabase;
		public readonly ProfileManager ProfileManager;
		private readonly SettingsManager SettingsManager;
		public readonly SoundManager SoundManager;

		public Data(ApplicationConfig applicationConfig, IResourceLoader resourceLoader, IResourceLoader streamingResourceLoader, AssetBundleManager assetBundleManager, LogMessager logMessager, SettingsManager settingsManager, Random random)
		{
			AssetBundleManager = assetBundleManager;
			SettingsManager = settingsManager;

			SoundManager = new SoundManager(settingsManager, assetBundleManager);

			DataBase = new DataBase(applicationConfig.DataBasePath, resourceLoader, true);
			// Global settings come from the "global_settings" text asset in the database bundle,
			// not from the database path.
			GlobalSettings = XmlHelper.LoadFromXmlSingle<GlobalSettings>(AssetBundleManager.Load<UnityEngine.TextAsset>(AssetType.Database, "global_settings").text);

			ItemDatabase = new ItemDatabase(GlobalSettings, assetBundleManager, streamingResourceLoader);

			ProfileManager = new ProfileManager(logMessager, streamingResourceLoader, settingsManager,
				this.AssetBundleManager, DataBase, random);

			// A saved language that is no longer configured falls back to the first configured
			// one, so that LoadLanguage has a bundle entry for it.
			if (!applicationConfig.UsedLanguageList.Contains(settingsManager.LanguageId.Value))
			{
				settingsManager.LanguageId.Value = applicationConfig.GetDefaultLanguageId();
			}

			// load language independent data
			XmlHelper.LoadFromXmlAdd(DataBase.LevelTable, AssetBundleManager.LoadFromFile(AssetType.LevelTable));
			XmlHelper.LoadFromXml(DataBase.PuzzleTable, AssetBundleManager.Load<UnityEngine.TextAsset>(AssetType.Database, "puzzle_table").text);

			SwitchLanguage(settingsManager.LanguageId.Value);
		}

		public void OnUpdate(float elapse)
		{
			SoundManager.OnUpdate(elapse);
		}

		public void SwitchLanguage(string languageId)
		{
			// The setting is stored before loading, so the chosen language is saved even when
			// loading a bundle later throws.
			SettingsManager.LanguageId.Value = languageId;
			DataBase.SetNumberSplitterType(GetNumberSplitterType(languageId));

			LoadLanguage(languageId);

			ProfileManager.RefreshFakeProfileName();
		}

		private static NumberSplitterType GetNumberSplitterType(string languageId)
		{
			// Italian and Dutch use a point and French a space as the number separator. Any other
			// id, including an unknown one, gets a comma.
			switch (languageId)
			{
				case "it":
					return NumberSplitterType.Point;
				case "nl":
					return NumberSplitterType.Point;
				case "fr":
					return NumberSplitterType.Space;
			}

			return NumberSplitterType.Comma;
		}

		private void LoadLanguage(string languageId)
		{
			// The base and addon text files both load into the same LocalizedTextTable, base
			// first, then the addon.
			XmlHelper.LoadFromXml(DataBase.LocalizedTextTable, AssetBundleManager.LoadFromFile(AssetType.LocalizationBase, languageId));
			XmlHelper.LoadFromXml(DataBase.LocalizedTextTable, AssetBundleManager.LoadFromFile(AssetType.LocalizationAddon1, languageId));
			XmlHelper.LoadFromXml(DataBase.DialogTable, AssetBundleManager.LoadFromFile(AssetType.LocalizationSequelDialog, languageId));
		}

		private void SaveAllLevels()
		{
			var levelTable = new Dictionary<int, LevelTable>();

			// fill level table
			var levelIndex = 1;
			// Writes a level table that skips puzzle sublevels and numbers the rest 1, 2, 3 in
			// order. If the third entry is a puzzle, the fourth entry gets Id 3.
			foreach (var setIndex in SetInfoHelper.LevelSet)
			{
				if (SetInfoHelper.GetSublevelIndex(setIndex) == GameplayHelper.PuzzleIndex)
				{
					continue;
				}

				var generaterSettings = GetLevelStartSettings(setIndex);
				var settingsLevelTable = StartSettingsGeneratorHelper.ToLevelTable(generaterSettings);
				settingsLevelTable.Id = levelIndex;
				levelTable.Add(levelIndex, settingsLevelTable);
				levelIndex++;
			}

			// The file is written to the process working directory through a SystemResourceLoader
			// rooted at "./".
			XmlHelper.SaveToXml(levelTable, "LevelTable", "LevelTable", new SystemResourceLoader("./"), "level_table_s2.txt");
		}

		public HogStartSettings GetLevelStartSettings(Index2<LevelSet> levelIndex)
		{
			return DataBaseHelper.GetLevelStartSettings(DataBase, GlobalSettings, levelIndex);
		}
	}
}
