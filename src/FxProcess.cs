using System.Collections.Generic;
using System.Linq;

namespace GameLogic
{
	/// <summary>
	/// One visual step of a move; it starts once every process it was told to start after has
	/// finished.
	/// </summary>
	public class FxProcess
	{
		private readonly List<FxProcess> PredecessorList = new List<FxProcess>();

		public bool Finished { get; internal set; }

		public void StartAfter(FxProcess fxProcess)
		{
			PredecessorList.Add(fxProcess);
		}

		public bool CanStart()
		{
			return PredecessorList.All(p => p.Finished);
		}
	}
}
