namespace GameLogic.Puzzling.Data
{
	/// <summary>
	/// The FX controller of the puzzle sublevel and the store, as its renderers know it.
	/// </summary>
	public interface IPuzzleFxController
	{
	}
}
