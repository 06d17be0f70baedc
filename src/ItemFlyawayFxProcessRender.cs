using Utils;

namespace GameLogic
{
	public class ItemFlyawayFxProcessRender : UntilHogFxProcessRender<ItemFlyawayFxProcess>
	{
		public ItemFlyawayFxProcessRender(HogFxManager hogFxManager, ItemFlyawayFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private const float FlyTime = 0.5f;

		public override void OnStartProcess()
		{
			foreach (var i in GridManager.GetCount().Traverse())
			{
				GridManager.FlyAway(i);
			}
		}

		/// <summary>
		/// Finishes when the items are gone, so the fireworks and the win window follow.
		/// </summary>
		protected override bool IsDone()
		{
			return ElapsedTime >= FlyTime;
		}
	}
}
