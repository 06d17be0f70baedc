namespace GameLogic
{
	/// <summary>
	/// The scene's world space.
	/// </summary>
	public class GlobalLinearSpace3
	{
	}
}
