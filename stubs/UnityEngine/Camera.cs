// Part of the Unity engine stand-in: an orthographic camera mapping world to screen pixels.
using System.Linq;

namespace UnityEngine
{
	public sealed class Camera : Behaviour
	{
		public float orthographicSize { get; set; } = 5;
		public RenderTexture targetTexture { get; set; }
		public int pixelWidth { get { return targetTexture == null ? Screen.width : targetTexture.width; } }
		public int pixelHeight { get { return targetTexture == null ? Screen.height : targetTexture.height; } }

		/// <summary>The first enabled camera; scenes are not written, so a blank one is made when there is none.</summary>
		public static Camera main
		{
			get { return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled) ?? new GameObject("Main Camera").AddComponent<Camera>(); }
		}

		private float PixelsPerUnit { get { return pixelHeight / (2 * orthographicSize); } }

		public Vector3 WorldToScreenPoint(Vector3 position)
		{
			var d = position - transform.position;
			return new Vector3(pixelWidth / 2f + d.x * PixelsPerUnit, pixelHeight / 2f + d.y * PixelsPerUnit, d.z);
		}

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			var c = transform.position;
			return new Vector3(c.x + (position.x - pixelWidth / 2f) / PixelsPerUnit, c.y + (position.y - pixelHeight / 2f) / PixelsPerUnit, c.z + position.z);
		}

		public Ray ScreenPointToRay(Vector3 position)
		{
			return new Ray { origin = ScreenToWorldPoint(new Vector3(position.x, position.y, 0)) };
		}

		public void Render() { }
	}
}
