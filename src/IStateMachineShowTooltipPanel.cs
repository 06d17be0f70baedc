using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public interface IStateMachineShowTooltipPanel { }
}
