using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// A hint text at a screen point; shown again it moves and takes the new text.
	/// </summary>
	public class TooltipPanelGui : WindowPanelGui
	{
		private readonly TextGui Text;

		private TooltipPanelGui(GameObject gameObject) : base(gameObject)
		{
			Text = new TextGui(GetChild("Text"));
		}

		public static TooltipPanelGui Create(GameObject parent)
		{
			return new TooltipPanelGui(RenderHelper.CreateGameObject("Gui/TooltipPanel", parent.transform));
		}

		public void Show(string text, XVector2<RealScreenSpace> position)
		{
			Text.SetText(text);
			SetGlobalPosition(position);
			SetVisible(true);
		}

		public void Hide()
		{
			SetVisible(false);
		}
	}
}
