/*
 * Checks the data layer against the shipped streaming assets: the key=value config parser, loading
 * the database and localization files in two languages, choosing between a level table row and
 * generated start settings, the Android loader's lookup order, and the log's frame-based
 * de-duplication. Most tests read straight from TestHelper.StreamingAssets and never change those
 * files. Tests that depend on Application paths first point them at a new folder, so each one
 * starts from empty files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DataBaseLib;
using NetLoggerLib;
using UnityEngine;
using Xunit;

namespace GameLogic.Tests
{
	public class DataTests
	{
		/// <summary>
		/// The trailing slash lets relative paths such as "database/" be appended directly when
		/// this is handed to SystemResourceLoader.
		/// </summary>
		static readonly string Shipped = TestHelper.StreamingAssets + "/";
		/// <summary>
		/// The file is read once for the class, and tests build each variant by editing this text,
		/// so the shipped config is never rewritten.
		/// </summary>
		static readonly string Config = File.ReadAllText(Path.Combine(Shipped, "config.txt"));

		/// <summary>
		/// Drops only lines starting with key followed by "=". For example, "music_bundle" removes
		/// "music_bundle=..." but not "music_bundle_x=...". Splitting on '\n' alone leaves any '\r'
		/// at the ends of the kept lines.
		/// </summary>
		static string WithoutLine(string text, string key)
		{
			return string.Join("\n", text.Split('\n').Where(line => !line.StartsWith(key + "=")));
		}

		[Fact]
		public void ApplicationConfigReadsLanguagesAndTheirKeys()
		{
			var config = new ApplicationConfig(Config);

			Assert.Equal(new[] { "en", "fr" }, config.UsedLanguageList);
			Assert.Equal("en", config.GetDefaultLanguageId());
			Assert.Equal("localization/fr/base.xml", config.AssetParamLanguage[AssetBundleManager.AssetType.LocalizationBase]["fr"]);
			Assert.Equal("bundles/atlas", config.AssetParam[AssetBundleManager.AssetType.Atlas]);
			Assert.Equal("database/", config.DataBasePath);
			Assert.False(config.UseUnityResource);
			// The value "true # comment" still reads as true, so the parser accepts a trailing #
			// comment after a value.
			Assert.True(new ApplicationConfig(Config.Replace("use_unity_resource=false", "use_unity_resource=true # comment")).UseUnityResource);
		}

		[Fact]
		public void ApplicationConfigThrowsOnAMissingBundleKey()
		{
			// A missing bundle key and a missing per-language key for a listed language ("fr")
			// both make the constructor throw.
			Assert.ThrowsAny<Exception>(() => new ApplicationConfig(WithoutLine(Config, "music_bundle")));
			Assert.ThrowsAny<Exception>(() => new ApplicationConfig(WithoutLine(Config, "localization_base_bundle[fr]")));
			// Without languages the per-language keys are not needed.
			Assert.Empty(new ApplicationConfig(WithoutLine(WithoutLine(Config, "used_language"), "localization_base_bundle[fr]")).UsedLanguageList);
		}

		[Fact]
		public void DataLoadsTheShippedFilesInBothLanguages()
		{
			// StartServices returns the state machine data with its services started, and Data is
			// taken from it.
			var stateMachineData = TestHelper.StartServices();
			var data = stateMachineData.Data;

			Assert.Equal(8, data.GlobalSettings.SequelAtlasList.Count);
			Assert.Equal(3, data.DataBase.LevelTable.Count);
			Assert.Equal("puzzle_01", data.DataBase.GetPuzzleTable(new Index1<EpisodeSet>(1)).PictureName);
			// Level 1.1 picks the items of tag 1: atlas_seq_00 and atlas_const_01.
			var collection = data.ItemDatabase.GetItemTemplateCollection(data.GetLevelStartSettings(new Index2<LevelSet>(1, 1)));
			// Twelve draws are de-duplicated and sorted, so the assertion checks which atlases the
			// banana mode item comes from, not the order they appear in.
			var bananaAtlases = Enumerable.Range(0, 12).Select(_ => collection.GetBananaModeItem().TextureName).Distinct().OrderBy(n => n);
			Assert.Equal(new[] { "atlas_const_01", "atlas_seq_00" }, bananaAtlases);

			var texts = new Dictionary<string, List<string>>();
			foreach (var language in new[] { "en", "fr" })
			{
				data.SwitchLanguage(language);
				// Each list holds one text per LocalizedTextType in enum order, then the formatted
				// number, then the first dialog by Order. So index 0, Count - 2 and the last entry
				// are the values asserted below.
				texts[language] = Enum.GetValues<LocalizedTextType>().Select(stateMachineData.GetLocalizedText).ToList();
				texts[language].Add(stateMachineData.GetLocalizedNumber(1234567));
				texts[language].Add(data.DataBase.DialogTable.Values.OrderBy(d => d.Order).First().Text);
			}
			Assert.Equal("Close the level", texts["en"][0]);
			Assert.Equal("Quitter le niveau", texts["fr"][0]);
			// The same number 1234567 is grouped with commas in en and with spaces in fr.
			Assert.Equal("1,234,567", texts["en"][texts["en"].Count - 2]);
			Assert.Equal("1 234 567", texts["fr"][texts["fr"].Count - 2]);
			Assert.NotEqual(texts["en"].Last(), texts["fr"].Last());
			// Switching the language also stores it in the settings manager, which keeps the last
			// one switched to.
			Assert.Equal("fr", stateMachineData.SettingsManager.LanguageId.Value);
		}

		[Fact]
		public void LevelWithARowTakesTheTableAndOthersAreGenerated()
		{
			var loader = new SystemResourceLoader(Shipped);
			// Builds the database straight from files without starting services, and loads only
			// level_table.xml into LevelTable.
			var dataBase = new DataBase("database/", loader, true);
			XmlHelper.LoadFromXmlAdd(dataBase.LevelTable, loader.ReadAllText("database/level_table.xml"));
			var globalSettings = XmlHelper.LoadFromXmlSingle<GlobalSettings>(loader.ReadAllText("bundles/database/global_settings.xml"));

			// Level 1.2 has a row in the level table, so its start settings come from that row.
			var fromTable = DataBaseHelper.GetLevelStartSettings(dataBase, globalSettings, new Index2<LevelSet>(1, 2));
			Assert.Equal(new[] { 1, 2, 9, 13, 14 }, fromTable.UsedAtlasList);
			Assert.Equal(SizeHogMode.PickSame, fromTable.SizeHogMode);
			Assert.Equal(ParamVariant.Two, fromTable.SameSizeRepeat.Value);

			var levelIndex = new Index2<LevelSet>(2, 3);
			// Level 2.3 has no row, so its settings are generated. Matching every LevelTable field
			// against a fresh Generate with the same index and seed shows that generation depends
			// only on those two.
			var generated = DataBaseHelper.GetLevelStartSettings(dataBase, globalSettings, levelIndex).ToLevelTable();
			var expected = StartSettingsGeneratorHelper.Generate(levelIndex, globalSettings.LevelPermutationSeed).ToLevelTable();
			Assert.All(typeof(LevelTable).GetFields(), field => Assert.Equal(field.GetValue(expected), field.GetValue(generated)));

			// After LoadOther, level 1.1 reads Four and the row for 1.2 is gone, so the earlier
			// table rows do not survive it.
			dataBase.LoadOther("database/", loader);
			Assert.Equal(ParamVariant.Four, dataBase.GetLevelIfExist(1, 1).SetHogMode);
			Assert.Null(dataBase.GetLevelIfExist(1, 2));
		}

		[Fact]
		public void AndroidResourceLoaderReadsThePersistentPathFirstThenResources()
		{
			var persistent = TestHelper.NewFolder() + "/";
			var data = TestHelper.NewFolder() + "/";
			// Both Application paths point at new folders, so only the files written below can be
			// found.
			Application.persistentDataPath = persistent;
			Application.dataPath = data;
			Directory.CreateDirectory(data + "Resources/texts");
			File.WriteAllText(data + "Resources/texts/both.txt", "resource both");
			File.WriteAllText(data + "Resources/texts/resource.txt", "resource only");
			File.WriteAllText(persistent + "both.txt", "persistent both");

			// both.txt exists in both places and the persistent copy wins. resource.txt exists
			// only under dataPath/Resources plus the "texts/" prefix. A file found in neither
			// place gives null rather than an exception.
			IResourceLoader loader = new AndroidResourceLoader(persistent, "texts/", new LogMessager());

			Assert.Equal("persistent both", loader.ReadAllText("both.txt"));
			Assert.Equal("resource only", loader.ReadAllText("resource.txt"));
			Assert.Null(loader.ReadAllText("missing.txt"));
		}

		[Fact]
		public void LogFrameWritesALineOnlyWhenTheLastFrameDidNotLogIt()
		{
			// A new folder makes log.txt start empty, so the lines read back come only from this
			// test.
			Application.persistentDataPath = TestHelper.NewFolder();
			var logMessager = new LogMessager();

			// OnUpdate starts a new frame before each LogFrame. For a, a, b, a the second "a" is
			// dropped because the frame before logged the same text, and the last "a" is written
			// because the frame before logged "b".
			foreach (var message in new[] { "a", "a", "b", "a" })
			{
				logMessager.OnUpdate();
				logMessager.LogFrame(LogMessageType.StateMachine, message);
			}
			// Log joins its two texts with a space, as in the last expected line "StateMachine:
			// Enter MainMenuState".
			logMessager.Log(LogMessageType.StateMachine, "Enter", "MainMenuState");
			logMessager.OnApplicationQuit();

			var lines = File.ReadAllLines(Path.Combine(Application.persistentDataPath, "log.txt"));
			Assert.Equal(new[] { "StateMachine: a", "StateMachine: b", "StateMachine: a", "StateMachine: Enter MainMenuState" }, lines);
		}
	}
}
