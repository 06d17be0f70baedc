// Part of the Unity engine stand-in: how a scene is loaded.
namespace UnityEngine.SceneManagement
{
	public enum LoadSceneMode { Single = 0, Additive = 1 }
}
