using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class GameplayHelper
	{
		public static Index1<SublevelSet> PuzzleIndex { get { throw new NotImplementedException(); } }
		public static int GetTotalSublevelIndex(Index2<LevelSet> levelIndex) { throw new NotImplementedException(); }
		public static bool LevelMenuLeftArrowButtonVisible(ProfileManager profileManager) { throw new NotImplementedException(); }
		public static bool LevelMenuRightArrowButtonVisible(ProfileManager profileManager) { throw new NotImplementedException(); }
	}
}
