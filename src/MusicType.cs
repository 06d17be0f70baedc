namespace GameLogic
{
	/// <summary>
	/// None is the same value as Unknown: the state asks for no music of its own (StateMachine plays
	/// music only for other values, and a scene change stops all sound). The others name a clip of
	/// the music bundle.
	/// </summary>
	public enum MusicType { Unknown, None = Unknown, Gameplay, Menu }
}
