/*
 * Closes the instruction window and hides the shade panel at once, then lets the process finish
 * after a zero-length wait.
 */
namespace GameLogic
{
	public class HideInstructionFxProcessRender : HogFxProcessRender<HideInstructionFxProcess>
	{
		public HideInstructionFxProcessRender(HogFxManager hogFxManager, HideInstructionFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			HogFxManager.InstructionWindowPanelGui.Hide();
			ShadePanelGui.SetActive(false);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
