using System.Collections.Generic;

namespace GameLogic
{
	/// <summary>
	/// The processes a move produced, in the order they were added.
	/// </summary>
	public class MoveResult
	{
		public readonly List<FxProcess> FxProcessList = new List<FxProcess>();

		public T Add<T>(T fxProcess) where T : FxProcess
		{
			FxProcessList.Add(fxProcess);
			return fxProcess;
		}
	}
}
