using Utils;

namespace GameLogic
{
	public class HideRestrictionHogFxProcessRender : HogFxProcessRender<HideRestrictionHogFxProcess>
	{
		public HideRestrictionHogFxProcessRender(HogFxManager hogFxManager, HideRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private IProcessStatus Status;

		public override void OnStartProcess()
		{
			Status = GridManager.HideRestriction(HogFxProcess.Index);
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
