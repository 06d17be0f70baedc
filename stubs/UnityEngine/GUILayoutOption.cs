// Part of the Unity engine stand-in: a layout option of GUILayout (layout is not computed).
namespace UnityEngine
{
	public sealed class GUILayoutOption { }
}
