namespace Utils
{
	/// <summary>
	/// How a moveable value takes a new target: Set jumps to it, FxProcess and Reset ease to it from
	/// the value shown now.
	/// </summary>
	public enum MoveableProcessType { Set, Reset, FxProcess }
}
