/*
 * An effect step that spawns a bubble on the grid item for the process's item progress, with a
 * zero start wait.
 */
namespace GameLogic
{
	public class SpawnBubbleFxProcessRender : HogFxProcessRender<SpawnBubbleFxProcess>
	{
		public SpawnBubbleFxProcessRender(HogFxManager hogFxManager, SpawnBubbleFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.GetItem(HogFxProcess.ItemProgress).SpawnBubble();
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
