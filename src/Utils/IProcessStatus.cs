namespace Utils
{
	/// <summary>
	/// A running visual process, such as a panel appearing; SimpleAnimator is one.
	/// </summary>
	public interface IProcessStatus
	{
		bool InProgress { get; }
	}
}
