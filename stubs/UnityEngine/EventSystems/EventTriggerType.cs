// Part of the Unity engine stand-in: the pointer events an EventTrigger answers (Unity's values).
namespace UnityEngine.EventSystems
{
	public enum EventTriggerType { PointerEnter = 0, PointerExit = 1, PointerClick = 4 }
}
