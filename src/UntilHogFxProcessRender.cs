namespace GameLogic
{
	/// <summary>
	/// A renderer whose process finishes only once IsDone holds, so the processes waiting for it
	/// start when its visual step is over.
	/// </summary>
	public abstract class UntilHogFxProcessRender<TFxProcess> : HogFxProcessRender<TFxProcess> where TFxProcess : FxProcess
	{
		protected UntilHogFxProcessRender(HogFxManager hogFxManager, TFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		protected abstract bool IsDone();

		public override void OnUpdateProcess(float elapse)
		{
			if (!HogFxProcess.Finished && IsDone())
			{
				FinishStartWait(0f);
			}
			base.OnUpdateProcess(elapse);
		}

		public override void OnDestroyProcess() { }
	}
}
