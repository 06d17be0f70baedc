namespace GameLogic
{
	/// <summary>
	/// Shows nothing; finishes and asks to be destroyed once its time has passed.
	/// </summary>
	public class TimeoutFxProcessRender : FxProcessRender
	{
		private readonly TimeoutFxProcess TimeoutFxProcess;

		public TimeoutFxProcessRender(TimeoutFxProcess fxProcess) : base(fxProcess)
		{
			TimeoutFxProcess = fxProcess;
		}

		public override void OnStartProcess() { }

		public override void OnUpdateProcess(float elapse)
		{
			if (ElapsedTime >= TimeoutFxProcess.Time)
			{
				SetNeedDestroy();
			}
		}

		public override void OnDestroyProcess() { }
	}
}
