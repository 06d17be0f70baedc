using DataBaseLib;
using GameLogic;
using System.Collections.Generic;
using System;
using UnityEngine;
using Utils;

namespace GameLogic.Puzzling.Data
{
	public class PuzzleStartSettings
	{
		public readonly Index1<EpisodeSet> EpisodeIndex;

		public PuzzleStartSettings(Index1<EpisodeSet> episodeIndex)
		{
			EpisodeIndex = episodeIndex;
		}
	}
}
