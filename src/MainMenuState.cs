using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class MainMenuState : State
	{
		public MainMenuState(AssetBundleManager assetBundleManager, StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine) { }
		public override void OnEnter(AnimationTriggerType a, AnimationTriggerType b, AnimationTriggerType c) { }
		public override MusicType GetMusicType() { throw new NotImplementedException(); }
	}
}
