// Part of the Unity engine stand-in: the system cursor state.
namespace UnityEngine
{
	public class Cursor
	{
		public static bool visible { get; set; } = true;
	}
}
