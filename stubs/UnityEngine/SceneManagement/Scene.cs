// Part of the Unity engine stand-in: a loaded scene, known by name.
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public struct Scene
	{
		public Scene(string name) { this.name = name; }

		public string name { get; }

		/// <summary>The stand-in keeps one object tree for all loaded scenes.</summary>
		public GameObject[] GetRootGameObjects()
		{
			return GameObject.Live.Where(go => go.transform.parent == null).ToArray();
		}
	}
}
