// Part of the Unity engine stand-in: data of a UI event.
namespace UnityEngine.EventSystems
{
	public class BaseEventData
	{
	}
}
