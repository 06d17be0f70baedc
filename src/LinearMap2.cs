namespace GameLogic
{
	/// <summary>
	/// Scales a vector of one space into another with a common origin.
	/// </summary>
	public class LinearMap2<TFrom, TTo>
	{
		readonly float Scale;

		public LinearMap2(float scale)
		{
			Scale = scale;
		}

		public XVector2<TTo> Map(XVector2<TFrom> v)
		{
			return new XVector2<TTo>(v.X * Scale, v.Y * Scale);
		}
	}
}
