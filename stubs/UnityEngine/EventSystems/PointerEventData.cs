// Part of the Unity engine stand-in: data of a pointer event.
namespace UnityEngine.EventSystems
{
	public class PointerEventData : BaseEventData
	{
		public Vector2 position { get; set; }
	}
}
