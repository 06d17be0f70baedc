// Part of the Unity engine stand-in: Unity's frame loop, which the player drives; it sends the scripts their messages.
using System;
using System.Linq;

namespace UnityEngine
{
	public static class FrameLoop
	{
		public const float FrameTime = 1f / 30;

		/// <summary>The last exception a script threw; Unity logs it and goes on with the next frame.</summary>
		public static Exception LastException;

		public static void Frame()
		{
			Time.deltaTime = FrameTime;
			Time.frameCount++;
			foreach (var script in Scripts().Where(s => !s.Started))
			{
				script.Started = true;
				script.Send("Start");
			}
			Send("Update");
			Send("OnGUI");
			GUILayout.EndFrame();
		}

		public static void Quit()
		{
			Send("OnApplicationQuit");
		}

		private static void Send(string message)
		{
			foreach (var script in Scripts().Where(s => !s.Destroyed)) script.Send(message);
		}

		private static MonoBehaviour[] Scripts()
		{
			return Object.FindObjectsOfType<MonoBehaviour>().Where(s => s.enabled).ToArray();
		}
	}
}
