/*
 * How a state's navigation buttons appear on entry: animated, instant or hidden.
 */
namespace GameLogic
{
	public enum AnimationTriggerType { Show, ShowInstantly, Hide }
}
