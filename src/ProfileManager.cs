using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseLib;
using NetLoggerLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The player's progress, kept in PlayerPrefs: the current episode, completed sublevels and best
	/// scores. A sublevel opens when the one before it in level order is completed. Each level's
	/// local leaderboard sets the player's best score among fake profiles whose scores are drawn
	/// once and kept.
	/// </summary>
	public class ProfileManager : IHogProfileManager
	{
		const int FakeScoreMin = 20;
		const int FakeScoreMax = 200;
		const int FakeScoreStep = 100;

		readonly DataBase DataBase;
		readonly System.Random Random;

		string PlayerName;
		string[] FakeNames;
		Index2<LevelSet> LeaderboardLevelIndex;

		public ProfileManager(LogMessager logMessager, IResourceLoader resourceLoader, SettingsManager settingsManager, AssetBundleManager assetBundleManager, DataBase dataBase, System.Random random)
		{
			DataBase = dataBase;
			Random = random;
		}

		public Index1<EpisodeSet> CurrentEpisode
		{
			get { return new Index1<EpisodeSet>(PlayerPrefs.GetInt("CurrentEpisode", SetInfoHelper.EpisodeSet.Start)); }
			set { PlayerPrefs.SetInt("CurrentEpisode", value.Value); }
		}

		/// <summary>
		/// Takes the player's and the fake profiles' names from the current language.
		/// </summary>
		public void RefreshFakeProfileName()
		{
			PlayerName = DataBase.GetLocalizedText(LocalizedTextType.LeaderboardPlayerName);
			FakeNames = DataBase.GetLocalizedText(LocalizedTextType.LeaderboardFakeNames).Split(',').Select(n => n.Trim()).ToArray();
		}

		public bool IsSublevelCompleted(Index2<LevelSet> levelIndex)
		{
			return PlayerPrefs.GetInt(Key(levelIndex, "Completed")) == 1;
		}

		public bool IsSublevelOpened(Index2<LevelSet> levelIndex)
		{
			var total = GameplayHelper.GetTotalSublevelIndex(levelIndex);
			return total == 1 || IsSublevelCompleted(SetInfoHelper.LevelSet.ElementAt(total - 2));
		}

		/// <summary>
		/// A skipped sublevel counts as completed but keeps no score. Completing an episode's last
		/// sublevel for the first time completes the episode and moves on to the next one.
		/// </summary>
		public void CompleteSublevel(Index2<LevelSet> levelIndex, ScoreInfo scoreInfo, bool skipped, int timeTaken, bool flag)
		{
			if (skipped)
			{
				AnalyticsHelper.LevelSkipped(levelIndex, timeTaken);
			}
			else
			{
				AnalyticsHelper.LevelComplete(levelIndex, scoreInfo, timeTaken);
				var scoreKey = Key(levelIndex, "Score");
				PlayerPrefs.SetInt(scoreKey, Math.Max(scoreInfo.Total, PlayerPrefs.GetInt(scoreKey)));
			}

			var episodeIndex = SetInfoHelper.GetEpisodeIndex(levelIndex);
			var lastSublevel = SetInfoHelper.SublevelSet.Last();
			var episodeCompleted = IsSublevelCompleted(SetInfoHelper.GetLevelIndex(episodeIndex, lastSublevel));
			PlayerPrefs.SetInt(Key(levelIndex, "Completed"), 1);

			if (!episodeCompleted && SetInfoHelper.GetSublevelIndex(levelIndex) == lastSublevel)
			{
				AnalyticsHelper.EpisodeComplete(episodeIndex);
				if (episodeIndex != SetInfoHelper.EpisodeSet.Last())
				{
					CurrentEpisode = new Index1<EpisodeSet>(episodeIndex.Value + 1);
				}
			}
		}

		public void SetLeaderboardLevelIndex(Index2<LevelSet> levelIndex)
		{
			LeaderboardLevelIndex = levelIndex;
		}

		/// <summary>
		/// Names and scores of the leaderboard's level, best first; the player leads a tie.
		/// </summary>
		public List<KeyValuePair<string, int>> GetLeaderboard()
		{
			var records = new List<KeyValuePair<string, int>>();
			var scoreKey = Key(LeaderboardLevelIndex, "Score");
			if (PlayerPrefs.HasKey(scoreKey))
			{
				records.Add(new KeyValuePair<string, int>(PlayerName, PlayerPrefs.GetInt(scoreKey)));
			}

			for (var i = 0; i < FakeNames.Length; i++)
			{
				var fakeKey = Key(LeaderboardLevelIndex, "Fake" + i);
				if (!PlayerPrefs.HasKey(fakeKey))
				{
					PlayerPrefs.SetInt(fakeKey, Random.Next(FakeScoreMin, FakeScoreMax) * FakeScoreStep);
				}
				records.Add(new KeyValuePair<string, int>(FakeNames[i], PlayerPrefs.GetInt(fakeKey)));
			}

			return records.OrderByDescending(r => r.Value).ToList();
		}

		static string Key(Index2<LevelSet> levelIndex, string name)
		{
			return "Level" + levelIndex + name;
		}
	}
}
