using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Shows its tooltip at the pointer through the state machine's tooltip panel while hovered.
	/// </summary>
	public class TooltipAnimButtonGui : AnimButtonGui
	{
		readonly LocalizedTextType Tooltip;
		readonly IStateMachineShowTooltipPanel StateMachine;

		public TooltipAnimButtonGui(LocalizedTextType tooltip, IStateMachineShowTooltipPanel stateMachine, GameObject gameObject) : base(gameObject)
		{
			Tooltip = tooltip;
			StateMachine = stateMachine;
		}

		protected override void OnPointerEnter()
		{
			base.OnPointerEnter();
			StateMachine.ShowTooltipPanel(Tooltip, LinearSpaceHelper.GetMouseRealPosition());
		}

		protected override void OnPointerExit()
		{
			base.OnPointerExit();
			StateMachine.HideTooltipPanel();
		}
	}
}
