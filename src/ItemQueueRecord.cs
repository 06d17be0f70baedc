namespace GameLogic
{
	/// <summary>
	/// A matched set in the combo queue; it leaves the queue LifeTime seconds after the match.
	/// </summary>
	public class ItemQueueRecord
	{
		public const float LifeTime = 5f;
		public readonly ItemProgress ItemProgress;
		private float Elapsed;

		public ItemQueueRecord(ItemProgress itemProgress)
		{
			ItemProgress = itemProgress;
		}

		public void OnUpdate(float elapse)
		{
			Elapsed += elapse;
		}

		public bool NeedToRemove()
		{
			return Elapsed >= LifeTime;
		}
	}
}
