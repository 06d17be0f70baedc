using System;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// A window that grows from nothing when shown and shrinks away when hidden, becoming inactive
	/// once fully hidden.
	/// </summary>
	public class WindowPanelGui : GameObjectGui
	{
		const float AnimationTime = 0.25f;

		float Shown;

		bool Visible;

		public WindowPanelGui(GameObject gameObject) : base(gameObject)
		{
		}

		public virtual void OnUpdate(float elapse)
		{
			var shown = Shown + (Visible ? elapse : -elapse) / AnimationTime;
			Helper.LimitDownUp(ref shown, 0f, 1f);
			if (shown == Shown)
			{
				return;
			}

			Shown = shown;
			SetScale(Shown, Shown);
			if (Shown == 0f)
			{
				SetActive(false);
			}
		}

		public void SetVisible(bool visible)
		{
			Visible = visible;
			if (visible)
			{
				SetActive(true);
				SetScale(Shown, Shown);
			}
			else if (Shown == 0f)
			{
				SetActive(false);
			}
		}

		public bool DoesNotExist()
		{
			return GameObject == null;
		}

		/// <summary>
		/// Asked to hide and shrunk away.
		/// </summary>
		public bool Hidden()
		{
			return !Visible && !GameObject.activeSelf;
		}

		public bool Hided()
		{
			return Hidden();
		}

		protected void Close(Action action)
		{
			if (!Visible) return;

			SetVisible(false);
			if (action != null) action();
		}
	}
}
