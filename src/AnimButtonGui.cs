using System;
using DataBaseLib;
using UnityEngine;
using UnityEngine.UI;

namespace GameLogic
{
	/// <summary>
	/// A click plays the button's sound, acts at once and gives the button a short press pulse.
	/// </summary>
	public class AnimButtonGui : ButtonGui
	{
		const float PressTime = 0.2f;
		const float PressScale = 0.9f;

		Action ClickAction;
		SoundType SoundType;
		float PressTimer = PressTime;

		public AnimButtonGui(GameObject gameObject) : base(gameObject)
		{
			gameObject.GetComponent<Button>().onClick.AddListener(OnClick);
		}

		public void SetClickAction(Action action, SoundType soundType)
		{
			ClickAction = action;
			SoundType = soundType;
		}

		/// <summary>
		/// A button given no action, such as a navigation arrow its state does not use, does not respond.
		/// </summary>
		void OnClick()
		{
			if (ClickAction == null)
			{
				return;
			}

			SoundManager.Instance.Play(SoundType);
			PressTimer = 0f;
			ClickAction();
		}

		/// <summary>
		/// The pulse shrinks the button to PressScale at half of PressTime and restores it by the end.
		/// </summary>
		public void OnUpdate(float elapse)
		{
			if (PressTimer >= PressTime)
			{
				return;
			}

			PressTimer = Math.Min(PressTimer + elapse, PressTime);
			var scale = 1f - (1f - PressScale) * (1f - Math.Abs(2f * PressTimer / PressTime - 1f));
			SetScale(scale, scale);
		}
	}
}
