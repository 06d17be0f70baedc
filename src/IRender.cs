namespace GameLogic
{
	/// <summary>
	/// A picture drawn in the level that can be destroyed with it.
	/// </summary>
	public interface IRender
	{
		void Destroy();
	}
}
