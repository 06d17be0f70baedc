using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
	public class SceneManager
	{
		public static Scene GetActiveScene() { throw new NotImplementedException(); }
		public static void LoadScene(string sceneName, LoadSceneMode mode) { throw new NotImplementedException(); }
	}
}
