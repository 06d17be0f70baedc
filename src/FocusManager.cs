using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// Samples the application's focus once per frame, so everything updated in a frame sees the
	/// same value.
	/// </summary>
	public class FocusManager
	{
		public bool Focused { get; private set; } = true;

		public void OnFrameStart()
		{
			Focused = Application.isFocused;
		}

		/// <summary>
		/// Nothing is held past the frame.
		/// </summary>
		public void OnFrameEnd()
		{
		}
	}
}
