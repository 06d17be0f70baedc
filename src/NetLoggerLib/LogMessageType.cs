/*
 * Two categories for log messages, named for the state machine and for resources.
 */
namespace NetLoggerLib
{
	public enum LogMessageType { StateMachine, Resource }
}
