/*
 * Unlike the fixed-wait renders, this step lasts until the status returned by ShowRestriction
 * reports finished. Status is set in OnStartProcess, so IsDone needs that call first.
 */
using Utils;

namespace GameLogic
{
	public class ShowRestrictionHogFxProcessRender : UntilHogFxProcessRender<ShowRestrictionHogFxProcess>
	{
		public ShowRestrictionHogFxProcessRender(HogFxManager hogFxManager, ShowRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private IProcessStatus Status;

		public override void OnStartProcess()
		{
			Status = GridManager.ShowRestriction(HogFxProcess.Index, HogFxProcess.ItemTemplate);
		}

		protected override bool IsDone()
		{
			return Status.Finished;
		}
	}
}
