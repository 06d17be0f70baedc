// Part of the Unity engine stand-in: scene loads; scenes are not written, so a load only clears and names.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		private static readonly List<string> Loaded = new List<string> { "Init" };

		public static int sceneCount { get { return Loaded.Count; } }

		public static Scene GetActiveScene()
		{
			return new Scene(Loaded[0]);
		}

		public static Scene GetSceneAt(int index)
		{
			return new Scene(Loaded[index]);
		}

		/// <summary>Single destroys every object not kept by DontDestroyOnLoad; Additive only adds the name.</summary>
		public static void LoadScene(string sceneName, LoadSceneMode mode)
		{
			if (mode == LoadSceneMode.Single)
			{
				foreach (var go in GameObject.Live.Where(go => go.transform.parent == null && !go.Kept).ToList()) Object.Destroy(go);
				Loaded.Clear();
			}
			Loaded.Add(sceneName);
		}
	}
}
