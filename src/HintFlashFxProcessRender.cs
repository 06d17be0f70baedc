using Utils;

namespace GameLogic
{
	/// <summary>
	/// Items above the hinted set move aside to the positions of the shift map, then the set flashes.
	/// </summary>
	public class HintFlashFxProcessRender : HogFxProcessRender<HintFlashFxProcess>
	{
		public HintFlashFxProcessRender(HogFxManager hogFxManager, HintFlashFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		public override void OnStartProcess()
		{
			GridManager.StopHintFlash();
			foreach (var shift in HogFxProcess.ShiftMap)
			{
				GridManager.GetItem(shift.Key).MoveTo(HogHelper.GetItemPosition(shift.Value, shift.Key.Layer), 2f, Helper.Slow);
			}
			foreach (var itemProgress in HogFxProcess.ItemProgressList)
			{
				GridManager.GetItem(itemProgress).StartHintFlash();
			}
			FinishStartWait(0.5f);
		}

		public override void OnDestroyProcess() { }
	}
}
