/*
 * Draws a custom mouse cursor on a canvas that survives scene loads, in place of the system
 * cursor, when the setting is on. Buttons report hover through the static EventSystemSingleton.
 * OnUpdate compares that state with the previous frame and calls Refresh only when it changes, so
 * the cursor switches images. While the custom cursor is on, it follows the mouse every frame.
 */
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class CursorManager
	{
		/// <summary>
		/// Shared by every CursorManager instance and by any button that reports hover to it.
		/// </summary>
		public static EventSystemSingleton EventSystemSingleton = new EventSystemSingleton();

		private readonly SettingsManager SettingsManager;

		private readonly GameObject CursorCanvas;
		private readonly GameObjectGui CursorGui;
		private readonly GameObjectGui State1;
		private readonly GameObjectGui State2;
		/// <summary>
		/// Records whether the pointer was over a button, so Changed is true only in the frame
		/// where this flips.
		/// </summary>
		private VersionBool Over = new VersionBool();

		public CursorManager(SettingsManager settingsManager)
		{
			SettingsManager = settingsManager;

			CursorCanvas = RenderHelper.CreateGameObject("Gui/CursorCanvas");
			Object.DontDestroyOnLoad(CursorCanvas);

			CursorGui = new GameObjectGui(RenderHelper.GetChild(CursorCanvas, "Cursor"));
			State1 = new GameObjectGui(CursorGui.GetChild("State1"));
			State2 = new GameObjectGui(CursorGui.GetChild("State2"));

			Refresh();
		}

		public bool UseCustomCursor
		{
			set
			{
				SettingsManager.UseCustomCursor.Value = value;
				// The setter saves the choice to settings first and then calls Refresh, which
				// reads it back to show or hide the canvas.
				Refresh();
			}
			get { return SettingsManager.UseCustomCursor.Value; }
		}

		public void OnEnter()
		{
		}

		public void OnUpdate(float elapse)
		{
			Over.Set(EventSystemSingleton.OverButtonGui != null);

			if (UseCustomCursor)
			{
				if (Over.Changed)
				{
					Refresh();
				}
			}

			// move cursor
			if (UseCustomCursor)
			{
				CursorGui.SetGlobalPosition(LinearSpaceHelper.GetMouseRealPosition());
			}
		}

		private void Refresh()
		{
			if (UseCustomCursor)
			{
				CursorCanvas.SetActive(true);

				// State1 is the normal image and State2 the over-button image; exactly one of them
				// is active.
				State1.SetActive(!Over.CurrnetValue);
				State2.SetActive(Over.CurrnetValue);

				Cursor.visible = false;
			}
			else
			{
				CursorCanvas.SetActive(false);

				Cursor.visible = true;
			}
		}
	}
}
