using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public abstract class State
	{
		protected readonly StateMachineData StateMachineData;
		protected readonly IStateMachine StateMachine;
		protected State(StateMachineData stateMachineData, IStateMachine stateMachine) { throw new NotImplementedException(); }
		public string Name { get { throw new NotImplementedException(); } }
		public abstract void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation);
		public abstract MusicType GetMusicType();
		public virtual void OnUpdate(float elapse) { }
		public virtual void RefreshLocalization() { }
		public virtual bool OnCheatGui() { throw new NotImplementedException(); }
		public virtual BlackZtmlPanelGui GetBlackZtmlPanelGui() { throw new NotImplementedException(); }
		public void OnExit(bool needHideCloseButton, bool needHideLeftArrow, bool needHideRightArrow) { throw new NotImplementedException(); }
		public void OnGui() { throw new NotImplementedException(); }
		public void OnApplicationQuit() { throw new NotImplementedException(); }
	}
}
