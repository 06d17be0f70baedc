// Stand-in for Unity's UI button: its onClick is invoked when the player clicks it.
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public class ButtonClickedEvent : UnityEvent
		{
		}

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
	}
}
