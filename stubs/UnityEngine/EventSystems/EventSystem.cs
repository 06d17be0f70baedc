// Part of the Unity engine stand-in: the UI event system (the player sends the events).
namespace UnityEngine.EventSystems
{
	public class EventSystem : UIBehaviour { }
}
