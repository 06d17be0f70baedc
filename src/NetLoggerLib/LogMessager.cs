using System.Collections.Generic;
using System.IO;
using UnityEngine;

namespace NetLoggerLib
{
	/// <summary>
	/// The net logger without a server: each line, with its type, goes to log.txt under the persistent
	/// data path and to the debug log.
	/// </summary>
	public class LogMessager
	{
		readonly StreamWriter Writer;
		HashSet<string> LastFrameLines = new HashSet<string>();
		HashSet<string> FrameLines = new HashSet<string>();

		public LogMessager()
		{
			var stream = new FileStream(Path.Combine(Application.persistentDataPath, "log.txt"), FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			Writer = new StreamWriter(stream) { AutoFlush = true };
		}

		public void Log(LogMessageType type, string message)
		{
			var line = type + ": " + message;
			Writer.WriteLine(line);
			Debug.Log(line);
		}

		public void Log(LogMessageType type, string message, string param)
		{
			Log(type, message + " " + param);
		}

		/// <summary>
		/// For calls made every frame: the line is written only when the previous frame did not log it.
		/// </summary>
		public void LogFrame(LogMessageType type, string message)
		{
			if (FrameLines.Add(type + message) && !LastFrameLines.Contains(type + message))
				Log(type, message);
		}

		public void LogFrame(LogMessageType type, string message, string param)
		{
			LogFrame(type, message + " " + param);
		}

		public void OnUpdate()
		{
			LastFrameLines = FrameLines;
			FrameLines = new HashSet<string>();
		}

		public void OnApplicationQuit()
		{
			Writer.Dispose();
		}
	}
}
