using Utils;

namespace GameLogic
{
	public class ItemFlyawayFxProcessRender : HogFxProcessRender<ItemFlyawayFxProcess>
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
		public override void OnUpdateProcess(float elapse)
		{
			if (ElapsedTime >= FlyTime && !HogFxProcess.Finished)
			{
				FinishStartWait(0f);
			}
			base.OnUpdateProcess(elapse);
		}

		public override void OnDestroyProcess() { }
	}
}
