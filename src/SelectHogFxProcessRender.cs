/*
 * An effect step that sets the grid item for the process's item progress selected or unselected,
 * with a zero start wait.
 */
namespace GameLogic
{
	public class SelectHogFxProcessRender : HogFxProcessRender<SelectHogFxProcess>
	{
		public SelectHogFxProcessRender(HogFxManager hogFxManager, SelectHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.GetItem(HogFxProcess.ItemProgress).SetSelected(HogFxProcess.Select);
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
