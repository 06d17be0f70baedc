namespace GameLogic
{
	/// <summary>
	/// Draws one process. Finish lets the processes waiting for it start; SetNeedDestroy asks the
	/// controller to drop the renderer, which also counts as finished.
	/// </summary>
	public abstract class FxProcessRender
	{
		public readonly FxProcess FxProcess;

		public bool NeedDestroy { get; private set; }

		/// <summary>Seconds since the process started.</summary>
		protected float ElapsedTime { get; private set; }

		protected FxProcessRender(FxProcess fxProcess)
		{
			FxProcess = fxProcess;
		}

		public abstract void OnStartProcess();
		public abstract void OnUpdateProcess(float elapse);
		public abstract void OnDestroyProcess();

		internal void Update(float elapse)
		{
			ElapsedTime += elapse;
			OnUpdateProcess(elapse);
		}

		protected void SetNeedDestroy()
		{
			NeedDestroy = true;
		}

		protected void Finish()
		{
			FxProcess.Finished = true;
		}
	}
}
