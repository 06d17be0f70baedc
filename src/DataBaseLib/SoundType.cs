/*
 * The sound effects that can be requested, one value each.
 */
namespace DataBaseLib
{
	public enum SoundType { ButtonBookExit, Click1, UIButtonClick, GamePlayTimerRedAlert, WinPanel_ScoreFall }
}
