/*
 * Hides the win window and the shade panel right away; the zero wait ends the process as soon as
 * it starts.
 */
namespace GameLogic
{
	public class HideWinWindowFxProcessRender : HogFxProcessRender<HideWinWindowFxProcess>
	{
		public HideWinWindowFxProcessRender(HogFxManager hogFxManager, HideWinWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			WinWindowPanelGui.Hide();
			ShadePanelGui.SetActive(false);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
