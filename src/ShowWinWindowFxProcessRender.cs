/*
 * An effect step that shows the win window with the process's score, activates the shade behind it
 * and ends its start wait at once.
 */
namespace GameLogic
{
	public class ShowWinWindowFxProcessRender : HogFxProcessRender<ShowWinWindowFxProcess>
	{
		public ShowWinWindowFxProcessRender(HogFxManager hogFxManager, ShowWinWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			WinWindowPanelGui.Show(HogFxProcess.Score);
			ShadePanelGui.SetActive(true);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
