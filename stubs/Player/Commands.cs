// Stand-in for the Unity player: the commands that run frames, feed input and show the screen as text.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace Player
{
	public class Commands
	{
		private readonly TextWriter Out;
		private GameObject Hovered;

		public Commands(TextWriter output)
		{
			Out = output;
		}

		/// <summary>Runs one command line; false when the player should stop.</summary>
		public bool Run(string line)
		{
			var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 0) return true;
			var rest = line.Trim().Substring(words[0].Length).Trim();
			try
			{
				Run(words, rest);
			}
			catch (Exception e)
			{
				Debug.LogException(e);
			}
			return words[0] != "quit" && !Application.QuitRequested;
		}

		private void Run(string[] words, string rest)
		{
			switch (words[0])
			{
				case "wait": Frames((int)Math.Ceiling(Number(words[1]) / FrameLoop.FrameTime)); break;
				case "frames": Frames(int.Parse(words[1])); break;
				case "key":
					// Each listed key is held for exactly one frame and released on the next, so a
					// longer press or key repeat in a real player is not imitated.
					Frame(words.Skip(1).Select(k => Enum.Parse<KeyCode>(k, true)).ToArray());
					Frame();
					break;
				case "click": Click(rest); break;
				case "drag": Drag(string.Join(" ", words[1..^2]), Number(words[^2]), Number(words[^1])); break;
				case "hover": Hover(rest); break;
				case "gui":
					GUILayout.Pressed = rest;
					Frame();
					break;
				case "screen": new ScreenText(Out).Print(); break;
				case "quit": break;
				default: Out.WriteLine("unknown command: " + words[0]); break;
			}
		}

		private static float Number(string s)
		{
			return float.Parse(s, CultureInfo.InvariantCulture);
		}

		private static void Frames(int count)
		{
			for (var i = 0; i < count && !Application.QuitRequested; i++) Frame();
		}

		private static void Frame(KeyCode[] keys = null, bool mouseDown = false)
		{
			Input.Hold(keys ?? new KeyCode[0], mouseDown ? new[] { 0 } : new int[0]);
			FrameLoop.Frame();
		}

		private GameObject Find(string name)
		{
			var found = ScreenText.Active().LastOrDefault(go => ("/" + ScreenText.Path(go)).EndsWith("/" + name));
			if (found == null) Out.WriteLine("no active object " + name);
			return found;
		}

		private static PointerEventData Pointer(GameObject target)
		{
			var point = target.GetComponents<Collider>().Length > 0 ? VisiblePoint(target) : ScreenText.ScreenPoint(target);
			Input.mousePosition = new Vector3(point.x, point.y);
			return new PointerEventData() { position = Input.mousePosition };
		}

		/// <summary>The point of the object's collider nearest its centre that no nearer collider covers: where a person aims at what they see.</summary>
		private static Vector3 VisiblePoint(GameObject target)
		{
			var camera = ScreenText.FirstCamera();
			if (camera == null) return ScreenText.ScreenPoint(target);
			var grid = Enumerable.Range(0, 81).Select(i => new Vector3((i % 9 - 4) * 0.1f, (i / 9 - 4) * 0.1f, 0)).OrderBy(p => p.x * p.x + p.y * p.y);
			foreach (var local in grid)
			{
				var screen = camera.WorldToScreenPoint(target.transform.TransformPoint(local));
				var top = Physics.RaycastAll(camera.ScreenPointToRay(screen)).OrderBy(hit => hit.point.z).FirstOrDefault();
				if (top.collider != null && top.collider.gameObject == target) return screen;
			}
			return ScreenText.ScreenPoint(target);
		}

		/// <summary>A UI button or trigger gets the pointer click; any other object is clicked with the mouse at its screen point.</summary>
		private void Click(string name)
		{
			var target = Find(name);
			if (target == null) return;
			var trigger = target.GetComponents<EventTrigger>();
			var button = target.GetComponents<Button>();
			var pointer = Pointer(target);
			if (trigger.Length + button.Length == 0)
			{
				Frame(null, true);
			}
			// Unity's event system sends a click only to the topmost object its raycast hits, but
			// here the click goes straight to the found object's triggers and buttons, so nothing
			// covering the object stops it.
			foreach (var t in trigger) t.OnPointerClick(pointer);
			foreach (var b in button) b.OnPointerClick(pointer);
			Frame();
		}

		private void Drag(string name, float dx, float dy)
		{
			var target = Find(name);
			if (target == null) return;
			var start = Pointer(target).position;
			Frame(null, true);
			const int steps = 10;
			for (var i = 1; i <= steps; i++)
			{
				Input.mousePosition = new Vector3(start.x + dx * i / steps, start.y + dy * i / steps);
				Frame(null, true);
			}
			Frame();
		}

		private void Hover(string name)
		{
			var target = Find(name);
			if (target == null) return;
			var pointer = Pointer(target);
			if (Hovered != null)
			{
				foreach (var t in Hovered.GetComponents<EventTrigger>()) t.OnPointerExit(pointer);
			}
			Hovered = target;
			foreach (var t in target.GetComponents<EventTrigger>()) t.OnPointerEnter(pointer);
			Frame();
		}
	}
}
