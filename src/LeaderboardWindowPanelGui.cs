using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class LeaderboardWindowPanelGui
	{
		public enum StateType { Local }
	}
}
