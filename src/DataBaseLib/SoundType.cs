using System;
using System.Collections.Generic;

namespace DataBaseLib
{
	public enum SoundType { ButtonBookExit, Click1, UIButtonClick, GamePlayTimerRedAlert, WinPanel_ScoreFall }
}
