using Utils;

namespace GameLogic
{
	/// <summary>
	/// The bubble bursts and the freed item settles inside the field.
	/// </summary>
	public class BurstBubbleFxProcessRender : HogFxProcessRender<BurstBubbleFxProcess>
	{
		public BurstBubbleFxProcessRender(HogFxManager hogFxManager, BurstBubbleFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			var render = GridManager.GetItem(HogFxProcess.ItemProgress);
			render.BurstBubble();
			render.MoveTo(HogFxProcess.Position, 4f, Helper.Slow);
			FinishStartWait(0.25f);
		}

		public override void OnDestroyProcess() { }
	}
}
