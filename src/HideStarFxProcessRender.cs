/*
 * Starts hiding the process's item on the grid, then lets the process finish after a fixed
 * 0.25-second wait.
 */
using Utils;

namespace GameLogic
{
	public class HideStarFxProcessRender : HogFxProcessRender<HideStarFxProcess>
	{
		public HideStarFxProcessRender(HogFxManager hogFxManager, HideStarFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.GetItem(HogFxProcess.ItemProgress).SetVisible(false, 4f, MoveableProcessType.FxProcess);
			FinishStartWait(0.25f);
		}

		public override void OnDestroyProcess() { }
	}
}
