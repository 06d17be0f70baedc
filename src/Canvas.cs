using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A scene canvas laid out in virtual units; its real size maps them onto the real screen.
	/// </summary>
	public class Canvas
	{
		public readonly GameObject GameObject;
		float RealScale = 1f;

		Canvas(GameObject gameObject)
		{
			GameObject = gameObject;
		}

		public static Canvas Find(string name)
		{
			return new Canvas(RenderHelper.Find(name));
		}

		public void SetRealSize()
		{
			RealScale = Screen.height / VirtualScreenSpace.Height;
			SetScale(1f);
		}

		public void SetScale(float scale)
		{
			GameObject.transform.localScale = RenderHelper.FloatToScale(RealScale * scale);
		}
	}
}
