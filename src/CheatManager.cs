/*
 * Developer-only tools that are switched on when a developers.txt file is present in the streaming
 * assets folder. OnUpdate must run once per frame. It counts frames for the FPS display, toggles
 * the state menu and the FPS label, takes screenshots, and switches on a super-cheat flag. OnGui
 * then draws whichever panels are enabled. Other code reads keys through GetCheatKey and
 * GetCheatKeyDown, which never report a press while cheats are disabled.
 */
using System;
using System.IO;
using UnityEngine;

namespace GameLogic
{
	public class CheatManager
	{
		private readonly bool CheatEnabled;
		private int Fps;
		private int FpsCurrent;
		private bool FpsEnabled; // default value
		/// <summary>
		/// Starts at DateTime's default value, so the first update sees more than a second gone and
		/// resets the counter at once.
		/// </summary>
		private DateTime LastSecond;
		private bool ShowStateMenu;

		public CheatManager()
		{
			FpsEnabled = false;
			SuperCheatEnabled = false;
			CheatEnabled = File.Exists(Application.streamingAssetsPath + "/developers.txt");
		}

		public bool SuperCheatEnabled { get; private set; }

		public void OnUpdate(float elapse)
		{
			if (CheatEnabled)
			{
				FpsCurrent++;

				// Frames counted since the last snapshot become Fps. With 60 updates in just over
				// a second, the label shows 60.
				if (DateTime.UtcNow - LastSecond > TimeSpan.FromSeconds(1))
				{
					LastSecond = DateTime.UtcNow;
					Fps = FpsCurrent;
					FpsCurrent = 0;
				}

				if (Input.GetKeyDown(KeyCode.F1))
				{
					ShowStateMenu = !ShowStateMenu;
				}

				if (Input.GetKeyDown(KeyCode.F3))
				{
					FpsEnabled = !FpsEnabled;
				}

				if (Input.GetKeyDown(KeyCode.F5))
				{
					var ticks = DateTime.Now.Ticks;
					// The texture is kept only long enough to write the file and is then
					// destroyed. The tick count keeps the file names unique, and the relative name
					// puts each file in the process working directory.
					UnityEngine.Object.Destroy(SaveScreenshotToFile("screenshot_" + ticks + ".png"));
					Debug.Log("Make screen shot");
				}

				// C, H, E, A and T must all be held in the same frame. Nothing shown here turns
				// the flag off again.
				if (Input.GetKey(KeyCode.C) && Input.GetKey(KeyCode.H) && Input.GetKey(KeyCode.E) && Input.GetKey(KeyCode.A) && Input.GetKey(KeyCode.T))
				{
					SuperCheatEnabled = true;
				}
			}
		}

		public void HideCheatMenu()
		{
			ShowStateMenu = false;
		}

		public void OnGui(State state)
		{
			if (ShowStateMenu && CheatEnabled)
			{
				// The current state draws its own cheat panel and returns true to have the menu
				// closed.
				if (state.OnCheatGui())
				{
					ShowStateMenu = false;
				}
			}

			// This check does not test CheatEnabled, but FpsEnabled can only be switched on
			// through F3 while cheats are enabled.
			if (FpsEnabled)
			{
				GUILayout.Label("Fps: " + Fps);
			}
		}

		private static Texture2D SaveScreenshotToFile(string fileName)
		{
			var tex = Screenshot();
			File.WriteAllBytes(fileName, tex.EncodeToPNG());

			return tex;
		}

		private static Texture2D Screenshot()
		{
			// dirty, but ok for cheat
			var width = Camera.main.pixelWidth;
			var height = Camera.main.pixelHeight;

			var cam = Camera.main;
			var rt = new RenderTexture(width, height, 32);
			// The main camera is pointed at an off-screen target so that its next Render call
			// draws into that target.
			cam.targetTexture = rt;

			var shot = new Texture2D(width, height, TextureFormat.ARGB32, false);
			cam.Render();
			// ReadPixels copies from RenderTexture.active, so the target must be made active
			// before the copy.
			RenderTexture.active = rt;

			shot.ReadPixels(new Rect(0, 0, width, height), 0, 0);
			shot.Apply();

			// Both the camera target and the active render texture are reset before rt is
			// destroyed, so that neither still refers to it.
			cam.targetTexture = null;
			RenderTexture.active = null;
			UnityEngine.Object.Destroy(rt);

			return shot;
		}

		public bool GetCheatKeyDown(KeyCode keyCode)
		{
			return CheatEnabled && Input.GetKeyDown(keyCode);
		}

		public bool GetCheatKey(KeyCode keyCode)
		{
			return CheatEnabled && Input.GetKey(keyCode);
		}
	}
}
