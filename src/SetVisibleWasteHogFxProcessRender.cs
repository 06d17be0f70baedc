/*
 * An effect step that calls the grid item's SetVisible with 2f. It ends its own start wait after
 * 0.5 seconds, so later steps do not wait the full 2.
 */
using Utils;

namespace GameLogic
{
	public class SetVisibleWasteHogFxProcessRender : HogFxProcessRender<SetVisibleWasteHogFxProcess>
	{
		public SetVisibleWasteHogFxProcessRender(HogFxManager hogFxManager, SetVisibleWasteHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.GetItem(HogFxProcess.ItemProgress).SetVisible(HogFxProcess.Visible, 2f, MoveableProcessType.FxProcess);
			FinishStartWait(0.5f);
		}

		public override void OnDestroyProcess() { }
	}
}
