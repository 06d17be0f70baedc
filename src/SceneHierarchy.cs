using System;
using UnityEngine;

namespace GameLogic
{
	public class SceneHierarchy
	{
		/// <summary>
		/// The play field shrinks on screens narrower than the virtual screen, so it stays whole.
		/// </summary>
		protected float GridScale
		{
			get { return Math.Min(1f, Screen.width * VirtualScreenSpace.Height / (Screen.height * VirtualScreenSpace.Width)); }
		}
	}
}
