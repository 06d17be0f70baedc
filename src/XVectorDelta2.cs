/*
 * An immutable 2D offset tagged with its space, added to XVector2 points of the same space.
 */
namespace GameLogic
{
	public struct XVectorDelta2<TSpace>
	{
		public readonly float X;
		public readonly float Y;

		public XVectorDelta2(float x, float y)
		{
			X = x;
			Y = y;
		}
	}
}
