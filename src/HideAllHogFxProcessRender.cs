namespace GameLogic
{
	/// <summary>
	/// Clears the field before a restart: items fade, popups go. The end window that led here is
	/// closed by its own button's handler.
	/// </summary>
	public class HideAllHogFxProcessRender : UntilHogFxProcessRender<HideAllHogFxProcess>
	{
		public HideAllHogFxProcessRender(HogFxManager hogFxManager, HideAllHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { }

		private const float HideTime = 0.5f;

		public override void OnStartProcess()
		{
			GridManager.HideAll();
			GridManager.StopHintFlash();
			ScoreContainerGui.HideAll();
		}

		/// <summary>
		/// Finishes once the items have faded, so a following Init does not rebuild them mid-fade.
		/// </summary>
		protected override bool IsDone()
		{
			return ElapsedTime >= HideTime;
		}
	}
}
