namespace GameLogic
{
	/// <summary>
	/// The StateMachine opens and closes each frame with it; no code reads the application's focus,
	/// so it holds nothing.
	/// </summary>
	public class FocusManager
	{
		public void OnFrameStart()
		{
		}

		public void OnFrameEnd()
		{
		}
	}
}
