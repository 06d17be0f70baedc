using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SettingsWindowPanelGui
	{
		public enum StateType { MainMenuBackButton }
	}
}
