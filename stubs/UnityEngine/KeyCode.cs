// Part of the Unity engine stand-in: key codes (Unity's values).
namespace UnityEngine
{
	public enum KeyCode
	{
		A = 97, C = 99, E = 101, H = 104, T = 116,
		F1 = 282, F3 = 284, F5 = 286,
	}
}
