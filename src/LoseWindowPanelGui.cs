using System;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class LoseWindowPanelGui : WindowPanelGui
	{
		public interface IListener
		{
			void OnLosePanelOkButtonClick();
		}
		private LoseWindowPanelGui(GameObject gameObject) : base(gameObject) { }
		public static LoseWindowPanelGui Find(ILocalizer localizer) { throw new NotImplementedException(); }
		public void SetListener(IListener listener) { throw new NotImplementedException(); }
	}
}
