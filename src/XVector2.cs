/*
 * A 2D point tagged with its space. Adding a delta of the same space gives a point: (1, 2) + (3,
 * 4) = (4, 6).
 */
namespace GameLogic
{
	public struct XVector2<TSpace>
	{
		public float X;
		public float Y;

		public XVector2(float x, float y)
		{
			X = x;
			Y = y;
		}

		public static XVector2<TSpace> operator +(XVector2<TSpace> a, XVectorDelta2<TSpace> b)
		{
			return new XVector2<TSpace>(a.X + b.X, a.Y + b.Y);
		}
	}
}
