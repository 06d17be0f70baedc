using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class LeaderboardContainerGui
	{
		public LeaderboardContainerGui(ILocalizer localizer, ProfileManager profileManager, GameObject gameObject) { throw new NotImplementedException(); }
		public void RefreshRecordList(LeaderboardWindowPanelGui.StateType stateType) { throw new NotImplementedException(); }
	}
}
