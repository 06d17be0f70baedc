/*
 * Tracks the button under the pointer: a hover start stores it, and any hover end clears it.
 */
namespace GameLogic
{
	public class EventSystemSingleton
	{
		public EventSystemSingleton()
		{
		}

		public void OnButtonStartOver(ButtonGui buttonGui)
		{
			OverButtonGui = buttonGui;
		}

		public ButtonGui OverButtonGui { get; private set; }

		public void OnButtonEndOver(ButtonGui buttonGui)
		{
			OverButtonGui = null;
		}
	}
}
