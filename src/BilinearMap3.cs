namespace GameLogic
{
	/// <summary>
	/// Relates two 3D spaces.
	/// </summary>
	public class BilinearMap3<TFrom, TTo>
	{
		public readonly TFrom From;
		public readonly TTo To;

		public BilinearMap3(TFrom from, TTo to)
		{
			From = from;
			To = to;
		}
	}
}
