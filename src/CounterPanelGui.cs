/*
 * Set writes the count into the panel's "Text" child and restarts the pulse; OnUpdate, given the
 * frame time, advances the pulse and scales the panel from it.
 */
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// Shows how many sets are left to match; a change pulses the panel.
	/// </summary>
	public class CounterPanelGui : GameObjectGui
	{
		private readonly TextGui Text;
		private readonly SimpleAnimator Pulse = new SimpleAnimator(0.3f);

		private CounterPanelGui(GameObject gameObject) : base(gameObject)
		{
			Text = new TextGui(GetChild("Text"));
		}

		public static CounterPanelGui Find()
		{
			return new CounterPanelGui(RenderHelper.Find("CounterPanelGui"));
		}

		public void Set(int count)
		{
			Text.SetText(count.ToString());
			Pulse.Start();
		}

		public void OnUpdate(float elapse)
		{
			Pulse.OnUpdate(elapse);
			if (Pulse.InProgress || Pulse.Finished)
			{
				// Progress 0 gives scale 1.2 and Progress 1 gives 1, so the panel returns to
				// normal size as Progress goes from 0 to 1.
				var scale = 1f + 0.2f * (1f - Pulse.Progress);
				SetScale(scale, scale);
			}
		}
	}
}
