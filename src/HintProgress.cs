namespace GameLogic
{
	/// <summary>
	/// Hints ready to use, and the gauge that stars fill: a full gauge gives one more hint.
	/// </summary>
	public class HintProgress
	{
		public const int FillMax = 3;
		public int Count;
		public int Fill;

		public void Increment()
		{
			Fill++;
			if (Fill >= FillMax)
			{
				Fill = 0;
				Count++;
			}
		}

		public void IncrementCount(int count)
		{
			Count += count;
		}
	}
}
