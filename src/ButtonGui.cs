using UnityEngine;
using UnityEngine.EventSystems;

namespace GameLogic
{
	/// <summary>
	/// Reports the pointer entering and leaving to the cursor's event system, so the custom cursor
	/// changes over buttons.
	/// </summary>
	public class ButtonGui : GameObjectGui
	{
		public ButtonGui(GameObject gameObject) : base(gameObject)
		{
			var eventTrigger = gameObject.GetComponent<EventTrigger>();
			AddTrigger(eventTrigger, EventTriggerType.PointerEnter, OnPointerEnter);
			AddTrigger(eventTrigger, EventTriggerType.PointerExit, OnPointerExit);
		}

		static void AddTrigger(EventTrigger eventTrigger, EventTriggerType type, System.Action action)
		{
			var entry = new EventTrigger.Entry { eventID = type };
			entry.callback.AddListener(data => action());
			eventTrigger.triggers.Add(entry);
		}

		protected virtual void OnPointerEnter()
		{
			CursorManager.EventSystemSingleton.OnButtonStartOver(this);
		}

		protected virtual void OnPointerExit()
		{
			CursorManager.EventSystemSingleton.OnButtonEndOver(this);
		}
	}
}
