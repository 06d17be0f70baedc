/*
 * An effect step that shows the lose window, activates the shade behind it and lets the effect
 * queue continue without delay.
 */
namespace GameLogic
{
	public class ShowLoseWindowFxProcessRender : HogFxProcessRender<ShowLoseWindowFxProcess>
	{
		public ShowLoseWindowFxProcessRender(HogFxManager hogFxManager, ShowLoseWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			LoseWindowPanelGui.Show();
			ShadePanelGui.SetActive(true);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
