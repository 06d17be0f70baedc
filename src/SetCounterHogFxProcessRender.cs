/*
 * An effect step that sets the counter panel to the process's match count and ends its start wait
 * at once.
 */
namespace GameLogic
{
	public class SetCounterHogFxProcessRender : HogFxProcessRender<SetCounterHogFxProcess>
	{
		public SetCounterHogFxProcessRender(HogFxManager hogFxManager, SetCounterHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.CounterPanelGui.Set(HogFxProcess.MatchCount);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
