// Stand-in for the Unity player: prints what a person would see on the screen.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace Player
{
	public class ScreenText
	{
		private readonly TextWriter Out;

		public ScreenText(TextWriter output)
		{
			Out = output;
		}

		/// <summary>The active objects, in hierarchy order.</summary>
		public static List<GameObject> Active()
		{
			var list = new List<GameObject>();
			void Add(GameObject go)
			{
				if (!go.activeSelf) return;
				list.Add(go);
				foreach (Transform child in go.transform) Add(child.gameObject);
			}
			foreach (var root in SceneManager.GetActiveScene().GetRootGameObjects()) Add(root);
			return list;
		}

		public static string Path(GameObject go)
		{
			var parent = go.transform.parent;
			return parent == null ? go.name : Path(parent.gameObject) + "/" + go.name;
		}

		/// <summary>The camera that Camera.main answers, without making one when there is none.</summary>
		public static Camera FirstCamera()
		{
			// Unity's Camera.main answers only an enabled camera tagged MainCamera, while this
			// takes the first enabled camera of any tag.
			return Object.FindObjectsOfType<Camera>().FirstOrDefault(c => c.enabled);
		}

		/// <summary>Objects with a renderer or collider are seen through the camera; the interface is placed in screen pixels.</summary>
		public static Vector3 ScreenPoint(GameObject go)
		{
			var camera = FirstCamera();
			var world = go.GetComponents<Renderer>().Length + go.GetComponents<Collider>().Length > 0;
			return world && camera != null ? camera.WorldToScreenPoint(go.transform.position) : go.transform.position;
		}

		public void Print()
		{
			var scenes = Enumerable.Range(0, SceneManager.sceneCount).Select(i => SceneManager.GetSceneAt(i).name);
			Out.WriteLine($"screen {Screen.width}x{Screen.height}, frame {Time.frameCount}, scenes {string.Join(" + ", scenes)}");
			foreach (var go in Active())
			{
				var p = ScreenPoint(go);
				var parts = new List<string> { $"{Path(go)} @({p.x:F0}, {p.y:F0})" };
				parts.AddRange(go.GetComponents<Component>().Select(Describe).Where(d => d != null));
				Out.WriteLine("  " + string.Join("  ", parts));
			}
			foreach (var line in GUILayout.Drawn) Out.WriteLine("gui " + line);
			foreach (var source in Object.FindObjectsOfType<AudioSource>().Where(s => s.isPlaying))
			{
				Out.WriteLine("playing " + source.clip.name + (source.loop ? " (loop)" : ""));
			}
			foreach (var clip in AudioSource.OneShots) Out.WriteLine("sound " + clip);
			AudioSource.OneShots.Clear();
			Out.WriteLine("cursor " + (Cursor.visible ? "system" : "hidden") + " @(" + Input.mousePosition.x.ToString("F0") + ", " + Input.mousePosition.y.ToString("F0") + ")");
		}

		private static string Describe(Component c)
		{
			switch (c)
			{
				case MeshRenderer r when r.enabled:
					var mesh = r.gameObject.GetComponents<MeshFilter>().FirstOrDefault()?.sharedMesh;
					var uv = mesh?.uv ?? new Vector2[0];
					var tint = mesh?.colors32?.Length > 0 ? mesh.colors32[0].ToString() : r.sharedMaterial?.color.ToString();
					var uvRect = uv.Length == 0 ? "" : $" uv ({uv.Min(v => v.x):F3}, {uv.Min(v => v.y):F3})-({uv.Max(v => v.x):F3}, {uv.Max(v => v.y):F3})";
					return $"picture {r.sharedMaterial?.mainTexture?.name}{uvRect} tint {tint} scale {r.transform.lossyScale}";
				case SpriteRenderer s when s.enabled && s.sprite != null:
					return $"sprite {s.sprite.name} tint {s.color} scale {s.transform.lossyScale}";
				case Image i when i.enabled:
					return $"image {i.sprite?.name} tint {i.color}" + (i.transform.lossyScale.x < 0 ? " mirrored" : "");
				case Text t when t.enabled:
					return $"text \"{t.text.Replace("\n", "\\n")}\"";
				case Button:
					return "button";
				case Animator a when a.LastTrigger != null:
					return "anim " + a.LastTrigger;
				default:
					return null;
			}
		}
	}
}
