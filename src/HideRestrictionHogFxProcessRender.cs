/*
 * Starts hiding the restriction at the process's index through the grid manager, and counts as
 * done once the returned status reports finished.
 */
using Utils;

namespace GameLogic
{
	public class HideRestrictionHogFxProcessRender : UntilHogFxProcessRender<HideRestrictionHogFxProcess>
	{
		public HideRestrictionHogFxProcessRender(HogFxManager hogFxManager, HideRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private IProcessStatus Status;

		public override void OnStartProcess()
		{
			Status = GridManager.HideRestriction(HogFxProcess.Index);
		}

		protected override bool IsDone()
		{
			return Status.Finished;
		}
	}
}
