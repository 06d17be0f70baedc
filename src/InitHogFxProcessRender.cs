using Utils;

namespace GameLogic
{
	/// <summary>
	/// Builds the item renderers from the progress and slides the visible items in.
	/// </summary>
	public class InitHogFxProcessRender : HogFxProcessRender<InitHogFxProcess>
	{
		public InitHogFxProcessRender(HogFxManager hogFxManager, InitHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.Init();
			foreach (var i in GridManager.GetCount().Traverse())
			{
				GridManager.ShowAtStart(i);
			}
			FinishStartWait(0.25f);
		}

		public override void OnDestroyProcess() { }
	}
}
