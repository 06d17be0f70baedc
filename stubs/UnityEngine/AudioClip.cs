// Part of the Unity engine stand-in: a sound (its data is not decoded).
namespace UnityEngine
{
	public sealed class AudioClip : Object { }
}
