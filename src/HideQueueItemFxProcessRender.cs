using Utils;

namespace GameLogic
{
	/// <summary>
	/// The oldest item leaves the pipeline and the ones behind it move up a place.
	/// </summary>
	public class HideQueueItemFxProcessRender : HogFxProcessRender<HideQueueItemFxProcess>
	{
		public HideQueueItemFxProcessRender(HogFxManager hogFxManager, HideQueueItemFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			var render = GridManager.GetItem(HogFxProcess.ItemProgress);
			render.StopPipelineAnimation();
			render.SetVisible(false, 2f, MoveableProcessType.FxProcess);
			foreach (var itemQueueRecord in PipelineController.Traverse())
			{
				GridManager.GetItem(itemQueueRecord.ItemProgress).MoveTo(PipelineController.GetPosition(itemQueueRecord), 4f, Helper.Slow);
			}
			FinishStartWait(0.5f);
		}

		public override void OnDestroyProcess() { }
	}
}
