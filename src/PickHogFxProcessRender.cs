using Utils;

namespace GameLogic
{
	/// <summary>
	/// The first selected item goes into the pipeline to wait in the combo queue; the rest of the set fades.
	/// </summary>
	public class PickHogFxProcessRender : HogFxProcessRender<PickHogFxProcess>
	{
		public PickHogFxProcessRender(HogFxManager hogFxManager, PickHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			foreach (var itemProgress in HogFxProcess.ItemProgressList)
			{
				if (itemProgress != HogFxProcess.FirstSelected)
				{
					GridManager.GetItem(itemProgress).SetVisible(false, 4f, MoveableProcessType.FxProcess);
				}
			}
			var render = GridManager.GetItem(HogFxProcess.FirstSelected);
			render.MoveTo(PipelineController.GetPosition(HogFxProcess.ItemQueueRecord), 4f, Helper.Slow);
			render.StartPipelineAnimation();
			FinishStartWait(0.25f);
		}

		public override void OnDestroyProcess() { }
	}
}
