// Part of the Unity engine stand-in: texture formats (Unity's values).
namespace UnityEngine
{
	public enum TextureFormat { ARGB32 = 5 }
}
