namespace UnityEngine.EventSystems
{
	public class EventTrigger : Behaviour
	{
	}
}
