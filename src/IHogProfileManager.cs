using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public interface IHogProfileManager
	{
		void CompleteSublevel(Index2<LevelSet> levelIndex, ScoreInfo scoreInfo, bool skipped, int timeTaken, bool flag);
		void SetLeaderboardLevelIndex(Index2<LevelSet> levelIndex);
	}
}
