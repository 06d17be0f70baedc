/*
 * An effect step that pushes the process's score to the score panel as an effect-process move and
 * ends its start wait at once.
 */
using Utils;

namespace GameLogic
{
	public class SetScoreHogFxProcessRender : HogFxProcessRender<SetScoreHogFxProcess>
	{
		public SetScoreHogFxProcessRender(HogFxManager hogFxManager, SetScoreHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.ScorePanelGui.Set(HogFxProcess.Score, MoveableProcessType.FxProcess);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
