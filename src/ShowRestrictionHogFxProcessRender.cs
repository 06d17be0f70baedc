using Utils;

namespace GameLogic
{
	public class ShowRestrictionHogFxProcessRender : HogFxProcessRender<ShowRestrictionHogFxProcess>
	{
		public ShowRestrictionHogFxProcessRender(HogFxManager hogFxManager, ShowRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private IProcessStatus Status;

		public override void OnStartProcess()
		{
			Status = GridManager.ShowRestriction(HogFxProcess.Index, HogFxProcess.ItemTemplate);
		}

		public override void OnUpdateProcess(float elapse)
		{
			if (Status.Finished && !HogFxProcess.Finished)
			{
				FinishStartWait(0f);
			}
			base.OnUpdateProcess(elapse);
		}

		public override void OnDestroyProcess() { }
	}
}
