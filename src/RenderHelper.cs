using UnityEngine;

namespace GameLogic
{
	public static class RenderHelper
	{
		public static GameObject Find(string name)
		{
			return GameObject.Find(name);
		}

		public static GameObject GetChild(GameObject gameObject, string name)
		{
			return gameObject.transform.Find(name).gameObject;
		}

		public static GameObject CreateGameObject(string prefabPath)
		{
			return Object.Instantiate(Resources.Load<GameObject>(prefabPath));
		}

		/// <summary>
		/// The copy keeps its local place under the parent.
		/// </summary>
		public static GameObject CreateGameObject(string prefabPath, Transform parent)
		{
			var gameObject = CreateGameObject(prefabPath);
			gameObject.transform.SetParent(parent, false);
			return gameObject;
		}

		public static void DestroyGameObject(GameObject gameObject)
		{
			Object.Destroy(gameObject);
		}

		public static Material LoadMaterial(string path)
		{
			return Resources.Load<Material>(path);
		}

		public static UnityEngine.Color Color(int r, int g, int b, int a)
		{
			return new UnityEngine.Color(r / 255f, g / 255f, b / 255f, a / 255f);
		}

		public static UnityEngine.Color WhiteColor(float alpha)
		{
			return new UnityEngine.Color(1f, 1f, 1f, alpha);
		}

		public static Vector3 FloatToScale(float scale)
		{
			return new Vector3(scale, scale, 1f);
		}

		/// <summary>
		/// On desktop the window takes the virtual screen's aspect at its current height.
		/// </summary>
		public static void RefreshResolution(bool fullScreen)
		{
			if (PlatformHelper.IsMobile())
			{
				return;
			}

			Screen.SetResolution((int)(Screen.height * VirtualScreenSpace.Width / VirtualScreenSpace.Height), Screen.height, fullScreen);
		}

		/// <summary>
		/// The text shrinks to fit its box, from at most the given font size.
		/// </summary>
		public static void SetTextFit(TextGui textGui, string text, int size)
		{
			textGui.Text.resizeTextForBestFit = true;
			textGui.Text.resizeTextMaxSize = size;
			textGui.SetText(text);
		}
	}
}
