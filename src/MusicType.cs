namespace GameLogic
{
	/// <summary>
	/// Unknown keeps the music that plays; None stops it; the others name a clip of the music bundle.
	/// </summary>
	public enum MusicType { Unknown, None, Gameplay, Menu }
}
