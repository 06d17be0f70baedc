/*
 * Moves every grid item in the target map to its new place, passing 1f and Helper.Slow, and holds
 * the effect queue for that same 1 second.
 */
using Utils;

namespace GameLogic
{
	public class ShufffleHogFxProcessRender : HogFxProcessRender<ShufffleHogFxProcess>
	{
		public ShufffleHogFxProcessRender(HogFxManager hogFxManager, ShufffleHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			foreach (var target in HogFxProcess.TargetMap)
			{
				GridManager.GetItem(target.Key).MoveTo(target.Value, 1f, Helper.Slow);
			}
			FinishStartWait(1f);
		}

		public override void OnDestroyProcess() { }
	}
}
