namespace GameLogic
{
	/// <summary>
	/// The screen the interface is laid out for; it is scaled to the real screen by height.
	/// </summary>
	public class VirtualScreenSpace
	{
		public const float Width = 1920f;
		public const float Height = 1080f;
	}
}
