/*
 * An effect step that starts the manager's firework and ends its start wait at once.
 */
namespace GameLogic
{
	public class StartFireworkFxProcessRender : HogFxProcessRender<StartFireworkFxProcess>
	{
		public StartFireworkFxProcessRender(HogFxManager hogFxManager, StartFireworkFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			HogFxManager.StartFirework();
			FinishStartWait(0f);
		}

		public override void OnDestroyProcess() { }
	}
}
