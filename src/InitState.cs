/*
 * Startup state that initialises asset bundles, refreshes the resolution for the current
 * full-screen flag, forces landscape orientation and moves straight on to the splash screen state.
 */
using UnityEngine;

namespace GameLogic
{
    public class InitState : State
    {
        public InitState( StateMachineData stateMachineData, IStateMachine stateMachine ) : base( stateMachineData, stateMachine ) { }

        public override void OnEnter( AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation )
        {
            StateMachineData.AssetBundleManager.Init();
            RenderHelper.RefreshResolution( Screen.fullScreen );
            OrientationHelper.SetScreenOrientationToLandscape();
            // Requested only after the setup calls above, so the splash state starts with bundles
            // and screen already prepared.
            StateMachine.SetSplashScreenState();
            Debug.Log(Application.identifier);
        }

        public override MusicType GetMusicType()
        {
            return MusicType.None;
        }
    }
}
