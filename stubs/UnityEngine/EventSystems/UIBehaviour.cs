// Part of the Unity engine stand-in: the base of UI components; their transform positions are screen pixels.
namespace UnityEngine.EventSystems
{
	public abstract class UIBehaviour : MonoBehaviour { }
}
