/*
 * An effect step that shows the instruction window, activates the shade panel behind it and ends
 * its start wait at once.
 */
namespace GameLogic
{
	public class ShowInstructionFxProcessRender : HogFxProcessRender<ShowInstructionFxProcess>
	{
		public ShowInstructionFxProcessRender(HogFxManager hogFxManager, ShowInstructionFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			HogFxManager.InstructionWindowPanelGui.Show();
			ShadePanelGui.SetActive(true);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
