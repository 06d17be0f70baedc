namespace Utils
{
	public interface IProcessStatus
	{
		/// <summary>True once the process has reached its end.</summary>
		bool Finished { get; }
	}
}
