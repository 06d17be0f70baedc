using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class TooltipAnimButtonGui : AnimButtonGui
	{
		public TooltipAnimButtonGui(LocalizedTextType tooltip, IStateMachineShowTooltipPanel stateMachine, GameObject gameObject) : base(gameObject) { }
	}
}
