/*
 * Fills up to RowCount prefab rows named Record0 to Record4 from the profile's leaderboard. Rows
 * past the list's end are hidden, so a list of three leaves Record3 and Record4 off, and entries
 * past the fifth are never shown. Each shown row gets a numbered name and a localized score.
 */
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The leaderboard rows of the win window: place, name and score of the level's best entries.
	/// </summary>
	public class LeaderboardContainerGui : GameObjectGui
	{
		private const int RowCount = 5;

		private readonly ILocalizer Localizer;
		private readonly ProfileManager ProfileManager;

		public LeaderboardContainerGui(ILocalizer localizer, ProfileManager profileManager, GameObject gameObject) : base(gameObject)
		{
			Localizer = localizer;
			ProfileManager = profileManager;
		}

		public void RefreshRecordList(LeaderboardWindowPanelGui.StateType stateType)
		{
			var recordList = ProfileManager.GetLeaderboard();
			for (var i = 0; i < RowCount; i++)
			{
				var row = new GameObjectGui(GetChild("Record" + i));
				// Shown only when the leaderboard has an entry for this row.
				row.SetActive(i < recordList.Count);
				if (i < recordList.Count)
				{
					// The place is 1-based: entry 0 shows as "1. " followed by its key.
					new TextGui(row.GetChild("Name")).SetText(string.Format("{0}. {1}", i + 1, recordList[i].Key));
					new TextGui(row.GetChild("Score")).SetText(Localizer.GetLocalizedNumber(recordList[i].Value));
				}
			}
		}
	}
}
