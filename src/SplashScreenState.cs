namespace GameLogic
{
	/// <summary>
	/// Shows the splash scene for a moment, then goes on to the bundle loading.
	/// </summary>
	public class SplashScreenState : State
	{
		private const float Duration = 1f;

		private float Elapsed;

		public SplashScreenState(StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
		}

		public override void OnUpdate(float elapse)
		{
			Elapsed += elapse;
			if (Elapsed >= Duration)
			{
				StateMachine.SetAssetBundleLoadingState();
			}
		}

		public override MusicType GetMusicType()
		{
			return MusicType.None;
		}
	}
}
