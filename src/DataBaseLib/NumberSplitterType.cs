/*
 * The separator choices for numbers: comma, point or space.
 */
namespace DataBaseLib
{
	public enum NumberSplitterType { Comma, Point, Space }
}
