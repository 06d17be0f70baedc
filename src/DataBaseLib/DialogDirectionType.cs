/*
 * The two sides used for dialogs: left and right.
 */
namespace DataBaseLib
{
	public enum DialogDirectionType { Left, Right }
}
