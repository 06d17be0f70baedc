/*
 * Wraps the hint button found in the scene by name and reads the hint count and fill from a
 * HintProgress. Refresh writes the count at once but eases the bar: Fill moves to fill/FillMax
 * over half a second. OnUpdate advances Fill and sets FillBar's horizontal scale to it each frame.
 * SetListener routes clicks to the listener with a click sound. The overload that takes an
 * explicit count and fill shows those values instead of the progress's current ones.
 */
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// The hint button: shows the hints in stock and, as a bar, how far the stars have filled the
	/// next one.
	/// </summary>
	public class HintButtonGui : TooltipAnimButtonGui
	{
		public interface IListener
		{
			void OnHintButtonClick();
		}

		private readonly HintProgress HintProgress;
		private readonly TextGui CountText;
		private readonly GameObjectGui FillBar;
		private readonly MoveableFloat Fill = new MoveableFloat(0f);

		private HintButtonGui(HintProgress hintProgress, IStateMachineShowTooltipPanel stateMachine, GameObject gameObject)
			: base(LocalizedTextType.HintHint, stateMachine, gameObject)
		{
			HintProgress = hintProgress;
			CountText = new TextGui(GetChild("CountText"));
			FillBar = new GameObjectGui(GetChild("FillBar"));
		}

		public static HintButtonGui Find(HintProgress hintProgress, IStateMachineShowTooltipPanel stateMachine)
		{
			return new HintButtonGui(hintProgress, stateMachine, RenderHelper.Find("HintButtonGui"));
		}

		public void SetListener(IListener listener)
		{
			SetClickAction(listener.OnHintButtonClick, SoundType.UIButtonClick);
		}

		public void Refresh(MoveableProcessType processType)
		{
			// Uses the live values from HintProgress.
			Refresh(HintProgress.Count, HintProgress.Fill, processType);
		}

		public void Refresh(int count, int fill, MoveableProcessType processType)
		{
			CountText.SetText(count.ToString());
			// The cast to float comes before the division, so a fill of 3 with a FillMax of 5
			// gives 0.6 rather than integer 0.
			Fill.MoveToWithConstTime((float)fill / HintProgress.FillMax, 0.5f, Helper.Slow, processType);
		}

		/// <summary>
		/// new hides the base OnUpdate, so a call through a base-typed reference skips the fill
		/// update.
		/// </summary>
		public new void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			Fill.OnUpdate(elapse);
			FillBar.SetScale(Fill.Current, 1f);
		}

		public XVector3<GlobalLinearSpace3> GetHintButtonPosition()
		{
			// The button's world position, with z kept.
			var position = GameObject.transform.position;
			return new XVector3<GlobalLinearSpace3>(position.x, position.y, position.z);
		}
	}
}
