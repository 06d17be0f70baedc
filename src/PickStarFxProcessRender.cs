using Utils;

namespace GameLogic
{
	/// <summary>
	/// The star flies to the hint button.
	/// </summary>
	public class PickStarFxProcessRender : UntilHogFxProcessRender<PickStarFxProcess>
	{
		public PickStarFxProcessRender(HogFxManager hogFxManager, PickStarFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private const float FlyTime = 0.5f;

		public override void OnStartProcess()
		{
			var target = SceneHierarchy.HogCenter.transform.InverseTransformPoint(GridManager.GetStarGuiPosition().Vector3);
			GridManager.GetItem(HogFxProcess.ItemProgress).MoveTo(HogHelper.GetItemPositionMatch(target), 1f / FlyTime, Helper.Square);
		}

		/// <summary>
		/// Finishes when the star reaches the hint button, which then refreshes.
		/// </summary>
		protected override bool IsDone()
		{
			return ElapsedTime >= FlyTime;
		}
	}
}
