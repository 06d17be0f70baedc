namespace GameLogic
{
	/// <summary>
	/// Screen pixels from the bottom left corner, as the mouse reports them.
	/// </summary>
	public class RealScreenSpace
	{
	}
}
