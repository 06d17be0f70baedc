namespace GameLogic
{
	/// <summary>
	/// Waits until the asset bundles are loaded, then loads the game data and opens the main menu.
	/// </summary>
	public class AssetBundleLoadingState : State
	{
		public AssetBundleLoadingState(StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
		}

		public override void OnUpdate(float elapse)
		{
			if (StateMachineData.AssetBundleManager.Loaded)
			{
				StateMachineData.InitData();
				StateMachine.SetMainMenuState(MainMenuState.BackgroundScene);
			}
		}

		public override MusicType GetMusicType()
		{
			return MusicType.None;
		}
	}
}
