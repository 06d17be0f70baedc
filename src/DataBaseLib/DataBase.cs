using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace DataBaseLib
{
	/// <summary>
	/// The game's tables. The database folder holds the episode table, and the other level table that
	/// LoadOther puts in place of the current one; the rest is filled through XmlHelper.
	/// </summary>
	public class DataBase
	{
		const string EpisodeTableFile = "episode_table.xml";
		const string OtherLevelTableFile = "level_table_other.xml";

		readonly Dictionary<int, EpisodeTable> EpisodeTable = new Dictionary<int, EpisodeTable>();
		readonly NumberFormatInfo NumberFormat = new NumberFormatInfo();

		public readonly Dictionary<int, LevelTable> LevelTable = new Dictionary<int, LevelTable>();
		public readonly Dictionary<int, PuzzleTable> PuzzleTable = new Dictionary<int, PuzzleTable>();
		public readonly Dictionary<int, LocalizedTextTable> LocalizedTextTable = new Dictionary<int, LocalizedTextTable>();
		public readonly Dictionary<int, DialogTable> DialogTable = new Dictionary<int, DialogTable>();

		/// <summary>
		/// With loadTables false the tables start empty and the folder is not read.
		/// </summary>
		public DataBase(string path, IResourceLoader resourceLoader, bool loadTables)
		{
			if (loadTables)
				XmlHelper.LoadFromXml(EpisodeTable, resourceLoader.ReadAllText(path + EpisodeTableFile));
		}

		public EpisodeTable GetEpisode(int episodeIndex)
		{
			return EpisodeTable.Values.FirstOrDefault(e => e.EpisodeIndex == episodeIndex);
		}

		/// <summary>
		/// Null when the level has no row, so its settings are generated.
		/// </summary>
		public LevelTable GetLevelIfExist(int episodeIndex, int sublevelIndex)
		{
			return LevelTable.Values.FirstOrDefault(l => l.EpisodeIndex == episodeIndex && l.SublevelIndex == sublevelIndex);
		}

		public PuzzleTable GetPuzzle(int episodeIndex)
		{
			return PuzzleTable.Values.FirstOrDefault(p => p.EpisodeIndex == episodeIndex);
		}

		public void LoadOther(string path, IResourceLoader resourceLoader)
		{
			LevelTable.Clear();
			XmlHelper.LoadFromXmlAdd(LevelTable, resourceLoader.ReadAllText(path + OtherLevelTableFile));
		}

		public void SetNumberSplitterType(NumberSplitterType type)
		{
			NumberFormat.NumberGroupSeparator = type == NumberSplitterType.Point ? "." : type == NumberSplitterType.Space ? " " : ",";
		}

		public string GetLocalizedText(LocalizedTextType type)
		{
			return LocalizedTextTable.Values.First(t => t.Type == type).Text;
		}

		/// <summary>
		/// The number with its digits grouped by threes, e.g. 12,345.
		/// </summary>
		public string GetLocalizedNumber(int number)
		{
			return number.ToString("#,0", NumberFormat);
		}
	}
}
