// Part of the Unity engine stand-in: a UI button; the player's click invokes onClick.
using System;
using UnityEngine.EventSystems;
using UnityEngine.Events;

namespace UnityEngine.UI
{
	public class Button : UIBehaviour
	{
		[Serializable]
		public class ButtonClickedEvent : UnityEvent { }

		public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();

		public virtual void OnPointerClick(PointerEventData eventData)
		{
			if (isActiveAndEnabled) onClick.Invoke();
		}

		internal override void CloneTo(GameObject owner)
		{
			owner.AddComponent<Button>();
		}
	}
}
