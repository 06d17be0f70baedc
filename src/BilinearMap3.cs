namespace GameLogic
{
	/// <summary>
	/// Relates two 3D spaces; it names them by type only.
	/// </summary>
	public class BilinearMap3<TFrom, TTo>
	{
		public BilinearMap3(TFrom from, TTo to)
		{
		}
	}
}
