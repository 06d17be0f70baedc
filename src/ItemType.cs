/*
 * The kinds of item on the field; HogController never lets a Blocker be dragged.
 */
namespace GameLogic
{
	public enum ItemType { Main, Waste, Star, Blocker }
}
