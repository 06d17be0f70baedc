/*
 * Shows a localized tooltip at a real-screen position, and hides it.
 */
using DataBaseLib;

namespace GameLogic
{
	public interface IStateMachineShowTooltipPanel
	{
		void ShowTooltipPanel(LocalizedTextType text, XVector2<RealScreenSpace> position);
		void HideTooltipPanel();
	}
}
