using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// The matched set gathers at its centre while a popup shows the score and the time bonus.
	/// </summary>
	public class CombineHogFxProcessRender : UntilHogFxProcessRender<CombineHogFxProcess>
	{
		public CombineHogFxProcessRender(HogFxManager hogFxManager, CombineHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private const float GatherTime = 0.25f;

		public override void OnStartProcess()
		{
			var center = Vector3.zero;
			foreach (var itemProgress in HogFxProcess.ItemProgressList)
			{
				center += itemProgress.Position / HogFxProcess.ItemProgressList.Count;
			}
			var target = HogHelper.GetItemPositionMatch(center);
			foreach (var itemProgress in HogFxProcess.ItemProgressList)
			{
				GridManager.GetItem(itemProgress).MoveTo(target, 1f / GatherTime, Helper.Slow);
			}
			ScoreContainerGui.Add(GridManager.GetItem(HogFxProcess.ItemProgressList[0]).GlobalPosition, HogFxProcess.ScoreOnPick, HogFxProcess.TimeGain);
		}

		/// <summary>
		/// Finishes once the set has gathered, so the pick into the pipeline starts from there.
		/// </summary>
		protected override bool IsDone()
		{
			return ElapsedTime >= GatherTime;
		}
	}
}
