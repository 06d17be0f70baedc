namespace GameLogic
{
	public class LeaderboardWindowPanelGui
	{
		/// <summary>Which board the rows show; the game keeps only the local one.</summary>
		public enum StateType { Local }
	}
}
