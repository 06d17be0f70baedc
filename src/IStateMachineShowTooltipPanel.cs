using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public interface IStateMachineShowTooltipPanel
	{
		void ShowTooltipPanel(LocalizedTextType text, XVector2<RealScreenSpace> position);
		void HideTooltipPanel();
	}
}
