using System;
using System.Collections.Generic;

namespace NetLoggerLib
{
	public enum LogMessageType { StateMachine }
}
