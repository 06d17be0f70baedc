/*
 * An effect step that updates the hint button with the process's count and fill, then ends its
 * start wait after zero seconds so the step does not hold the effect queue.
 */
using Utils;

namespace GameLogic
{
	public class RefreshHintFxProcessRender : HogFxProcessRender<RefreshHintFxProcess>
	{
		public RefreshHintFxProcessRender(HogFxManager hogFxManager, RefreshHintFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.HintButtonGui.Refresh(HogFxProcess.Count, HogFxProcess.Fill, MoveableProcessType.FxProcess);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
