// Part of the Unity engine stand-in: log lines go to standard output.
using System;

namespace UnityEngine
{
	public sealed class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}

		public static void LogWarning(object message)
		{
			Console.WriteLine("Warning: " + message);
		}

		public static void LogError(object message)
		{
			Console.WriteLine("Error: " + message);
		}

		public static void LogException(Exception exception)
		{
			var at = exception.StackTrace?.Split('\n')[0].Trim();
			Console.WriteLine(exception.GetType().Name + ": " + exception.Message + " " + at);
		}
	}
}
