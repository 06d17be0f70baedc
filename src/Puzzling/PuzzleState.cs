using DataBaseLib;
using GameLogic;
using System.Collections.Generic;
using System;
using UnityEngine;
using Utils;

namespace GameLogic.Puzzling.Data
{
	public class PuzzleState : State
	{
		public PuzzleState(PuzzleStartSettings puzzleStartSettings, StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine) { }
		public override void OnEnter(AnimationTriggerType a, AnimationTriggerType b, AnimationTriggerType c) { }
		public override MusicType GetMusicType() { throw new NotImplementedException(); }
	}
}
