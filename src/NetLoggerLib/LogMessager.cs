using System;
using System.Collections.Generic;

namespace NetLoggerLib
{
	public class LogMessager
	{
		public LogMessager() { throw new NotImplementedException(); }
		public void Log(LogMessageType type, string message) { throw new NotImplementedException(); }
		public void Log(LogMessageType type, string message, string param) { throw new NotImplementedException(); }
		public void LogFrame(LogMessageType type, string message) { throw new NotImplementedException(); }
		public void LogFrame(LogMessageType type, string message, string param) { throw new NotImplementedException(); }
		public void OnUpdate() { throw new NotImplementedException(); }
		public void OnApplicationQuit() { throw new NotImplementedException(); }
	}
}
