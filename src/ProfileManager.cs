using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using NetLoggerLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ProfileManager : IHogProfileManager
	{
		public ProfileManager(LogMessager logMessager, IResourceLoader resourceLoader, SettingsManager settingsManager, AssetBundleManager assetBundleManager, DataBase dataBase, System.Random random) { throw new NotImplementedException(); }
		public void RefreshFakeProfileName() { throw new NotImplementedException(); }
		public void CompleteSublevel(Index2<LevelSet> levelIndex, ScoreInfo scoreInfo, bool skipped, int timeTaken, bool flag) { throw new NotImplementedException(); }
		public void SetLeaderboardLevelIndex(Index2<LevelSet> levelIndex) { throw new NotImplementedException(); }
		public Index1<EpisodeSet> CurrentEpisode { get { throw new NotImplementedException(); } set { throw new NotImplementedException(); } }
		public bool IsSublevelOpened(Index2<LevelSet> levelIndex) { throw new NotImplementedException(); }
		public bool IsSublevelCompleted(Index2<LevelSet> levelIndex) { throw new NotImplementedException(); }
		/// <summary>Names and scores of the leaderboard level's local board, best first.</summary>
		public List<KeyValuePair<string, int>> GetLeaderboard() { throw new NotImplementedException(); }
	}
}
