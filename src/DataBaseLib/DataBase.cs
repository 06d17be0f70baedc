using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public class DataBase
	{
		public DataBase(string path, IResourceLoader resourceLoader, bool flag) { throw new NotImplementedException(); }
		public Dictionary<int, LevelTable> LevelTable { get { throw new NotImplementedException(); } }
		public Dictionary<int, PuzzleTable> PuzzleTable { get { throw new NotImplementedException(); } }
		public Dictionary<int, LocalizedTextTable> LocalizedTextTable { get { throw new NotImplementedException(); } }
		public Dictionary<int, DialogTable> DialogTable { get { throw new NotImplementedException(); } }
		public EpisodeTable GetEpisode(int episodeIndex) { throw new NotImplementedException(); }
		public LevelTable GetLevelIfExist(int episodeIndex, int sublevelIndex) { throw new NotImplementedException(); }
		public PuzzleTable GetPuzzle(int episodeIndex) { throw new NotImplementedException(); }
		public void SetNumberSplitterType(NumberSplitterType type) { throw new NotImplementedException(); }
		public void LoadOther(string path, IResourceLoader resourceLoader) { throw new NotImplementedException(); }
		public string GetLocalizedText(LocalizedTextType type) { throw new NotImplementedException(); }
		public string GetLocalizedNumber(int number) { throw new NotImplementedException(); }
	}
}
