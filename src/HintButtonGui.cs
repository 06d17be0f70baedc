using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HintButtonGui
	{
		public interface IListener
		{
			void OnHintButtonClick();
		}
		public static HintButtonGui Find(HintProgress hintProgress, IStateMachineShowTooltipPanel stateMachine) { throw new NotImplementedException(); }
		public void SetListener(IListener listener) { throw new NotImplementedException(); }
		public void Refresh(MoveableProcessType processType) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public XVector3<GlobalLinearSpace3> GetHintButtonPosition() { throw new NotImplementedException(); }
	}
}
