/*
 * Ties one level together. The constructor stores the panels, managers and progress, then queues
 * the processes returned by Progress.Start. Each frame, OnUpdate ticks the progress, panels, score
 * container and fireworks; only during gameplay, with the state focused, does it read the mouse
 * and check the timers. Every change to the game goes through HogProgress, and whatever processes
 * it returns are handed to FxManager. The panels' buttons call the listener methods below, each
 * guarded by the progress state so a click in the wrong state does nothing.
 */
using System.Linq;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The level's input and flow: starts the level, turns mouse clicks and drags into item moves,
	/// runs the timers and the end of play, answers the panels' listeners and hands every move's
	/// processes to the FX manager.
	/// </summary>
	public class HogController : HogGridManager.IListener, LoseWindowPanelGui.IListener, WinWindowPanelGui.IListener, InstructionWindowPanelGui.IListener, SettingsPanelGui.IListener
	{
		/// <summary>
		/// Screen pixels the mouse must travel with the button held before a press becomes a drag.
		/// </summary>
		private const float DragThreshold = 10f;

		private readonly LoseWindowPanelGui LoseWindowPanelGui;
		private readonly WinWindowPanelGui WinWindowPanelGui;
		private readonly InstructionWindowPanelGui InstructionWindowPanelGui;
		private readonly SettingsPanelGui SettingsPanelGui;
		private readonly ScoreContainerGui ScoreContainerGui;
		private readonly IStateMachine StateMachine;
		private readonly ILocalizer Localizer;
		private readonly HogSceneHierarchy SceneHierarchy;
		private readonly HogGridManager GridManager;
		private readonly HogProgress Progress;
		private readonly HogFxManager FxManager;
		private readonly FireworkManager FireworkManager;

		/// <summary>
		/// The item held since the last press, or null when nothing is held.
		/// </summary>
		private ItemProgressRender PressedItem;
		/// <summary>
		/// The screen position at the press, used only against DragThreshold.
		/// </summary>
		private Vector3 PressMousePosition;
		/// <summary>
		/// The mouse and item positions in HogCenter's local space at the press; a drag moves the
		/// item by the mouse's local offset from these.
		/// </summary>
		private Vector3 PressLocalPosition;
		private Vector3 PressItemPosition;
		/// <summary>
		/// Set once the threshold is passed and kept until release, so a drag never turns back into
		/// a click.
		/// </summary>
		private bool Dragging;

		public HogController(LoseWindowPanelGui loseWindowPanelGui, WinWindowPanelGui winWindowPanelGui, InstructionWindowPanelGui instructionWindowPanelGui, SettingsPanelGui settingsPanelGui, ScoreContainerGui scoreContainerGui, PipelineController pipelineController, ShadePanelGui shadePanelGui, IStateMachine stateMachine, ILocalizer localizer, ProfileManager profileManager, HogSceneHierarchy sceneHierarchy, HogGridManager gridManager, HogProgress progress, HogFxManager fxManager, FireworkManager fireworkManager)
		{
			LoseWindowPanelGui = loseWindowPanelGui;
			WinWindowPanelGui = winWindowPanelGui;
			InstructionWindowPanelGui = instructionWindowPanelGui;
			SettingsPanelGui = settingsPanelGui;
			ScoreContainerGui = scoreContainerGui;
			StateMachine = stateMachine;
			Localizer = localizer;
			SceneHierarchy = sceneHierarchy;
			GridManager = gridManager;
			Progress = progress;
			FxManager = fxManager;
			FireworkManager = fireworkManager;

			// Queues the level's opening processes before the first update.
			FxManager.Add(Progress.Start());
		}

		public void OnUpdate(float elapse)
		{
			Progress.OnUpdate(elapse);
			LoseWindowPanelGui.OnUpdate(elapse);
			WinWindowPanelGui.OnUpdate(elapse);
			InstructionWindowPanelGui.OnUpdate(elapse);
			SettingsPanelGui.OnUpdate(elapse);
			ScoreContainerGui.OnUpdate(elapse);
			FireworkManager.OnUpdate(elapse);

			// Outside gameplay, or while the state is not focused, a held item is dropped, so a
			// press made before a popup cannot go on afterwards.
			if (Progress.State != HogProgress.StateType.Gameplay || !StateMachine.IsStateFocused())
			{
				PressedItem = null;
				return;
			}

			// The mouse is read before the timers, so the bubble spawn below sees this frame's
			// drag state.
			UpdateMouse();

			if (Progress.CheckRestrictionTimer())
			{
				FxManager.Add(Progress.ChangeRestriction());
			}
			if (Progress.CheckShuffleTimer())
			{
				FxManager.Add(Progress.MakeShuffle());
			}
			if (Progress.CheckBubbleTimer())
			{
				// Passes the item being dragged, if any; a pressed item that is not yet dragged
				// passes null.
				FxManager.Add(Progress.SpawnBubble(PressedItem != null && Dragging ? PressedItem.ItemProgress : null));
			}
			// The while loop drains every pending queue removal this frame, not just one.
			while (Progress.NeedRemoveItemFromQueue())
			{
				FxManager.Add(Progress.RemoveItemFromQueue());
			}
			if (Progress.IsGameplayCompleted())
			{
				// Drops the held item so no drag or click acts on it after play ends.
				PressedItem = null;
				FxManager.Add(Progress.ForceGameplayCompleted());
			}
		}

		/// <summary>
		/// A press picks the topmost item under the mouse; releasing it without moving clicks the
		/// item, moving it first drags the item along. Blockers only answer the press.
		/// </summary>
		private void UpdateMouse()
		{
			if (Input.GetMouseButtonDown(0))
			{
				PressedItem = GetItemUnderMouse();
				Dragging = false;
				PressMousePosition = Input.mousePosition;
				PressLocalPosition = GetMouseLocalPosition();
				if (PressedItem != null)
				{
					// The item's press position is stored before the blocker test, but a blocker
					// is cleared straight away and never dragged.
					PressItemPosition = PressedItem.Position.Vector3;
					if (PressedItem.ItemProgress.ItemType == ItemType.Blocker)
					{
						FxManager.Add(Progress.OnClickUndragable(PressedItem.ItemProgress));
						PressedItem = null;
					}
				}
			}
			if (PressedItem == null)
			{
				return;
			}
			// Compares raw screen pixels, and the test is strictly greater: a move of (6, 8) is
			// exactly 10 and is still not a drag.
			if (Input.GetMouseButton(0) && (Dragging || (Input.mousePosition - PressMousePosition).magnitude > DragThreshold))
			{
				Dragging = true;
				// New position = the item's press position plus the mouse's local movement; an
				// item at (100, 50) with the mouse moved by (30, -10) goes to (130, 40).
				var position = PressItemPosition + GetMouseLocalPosition() - PressLocalPosition;
				var itemProgress = PressedItem.ItemProgress;
				// Progress stores the position with z at 0.
				Progress.SetPosition(itemProgress, new Vector3(position.x, position.y, 0));
				// The render gets its depth back from the item's layer.
				PressedItem.Position = HogHelper.GetItemPosition(itemProgress.Position, itemProgress.Layer);
			}
			if (Input.GetMouseButtonUp(0))
			{
				// After a drag, release only drops the item; a click is sent only when there was
				// no drag.
				if (!Dragging)
				{
					var position = PressedItem.Position;
					FxManager.Add(Progress.OnClick(PressedItem.ItemProgress, new Vector3(position.X, position.Y, 0)));
				}
				PressedItem = null;
			}
		}

		/// <summary>
		/// Casts a ray through every collider on the item mask. It keeps hits that map to a known
		/// item whose texture is opaque at the hit point, so a click on a transparent margin
		/// reaches the item below. Because RaycastAll returns hits in no set order, the highest
		/// layer is then picked. Returns null when nothing qualifies.
		/// </summary>
		private ItemProgressRender GetItemUnderMouse()
		{
			var ray = SceneHierarchy.Camera.ScreenPointToRay(Input.mousePosition);
			return Physics.RaycastAll(ray, float.PositiveInfinity, HogHelper.HogItemMask)
				.Select(hit => new { hit, render = GridManager.GetItem(hit.collider.gameObject) })
				.Where(a => a.render.IsJust && a.render.Value.IsOpaque(a.hit.textureCoord))
				.Select(a => a.render.Value)
				.OrderByDescending(render => render.ItemProgress.Layer)
				.FirstOrDefault();
		}

		private Vector3 GetMouseLocalPosition()
		{
			var ray = SceneHierarchy.Camera.ScreenPointToRay(Input.mousePosition);
			// The ray's origin in HogCenter's local space. Using the same conversion at the press
			// and during the drag makes their difference a pure mouse offset.
			return SceneHierarchy.HogCenter.transform.InverseTransformPoint(ray.origin);
		}

		public void RefreshLocalization()
		{
			LoseWindowPanelGui.RefreshLocalization();
			WinWindowPanelGui.RefreshLocalization();
			InstructionWindowPanelGui.RefreshLocalization();
			SettingsPanelGui.RefreshLocalization();
		}

		/// <summary>
		/// Draws debug buttons with Unity's immediate-mode GUI, only during gameplay. Returns true
		/// when one of them was pressed in this call.
		/// </summary>
		public bool OnCheatGui()
		{
			if (Progress.State != HogProgress.StateType.Gameplay)
			{
				return false;
			}
			if (GUILayout.Button("Win"))
			{
				// Wins with the current score.
				Progress.CheatWin(Progress.Score);
				return true;
			}
			if (GUILayout.Button("Lose"))
			{
				Progress.CheatLose();
				return true;
			}
			if (GUILayout.Button("Add hints"))
			{
				FxManager.Add(Progress.CheatAddHint());
				return true;
			}
			return false;
		}

		public void OnHintButtonClick()
		{
			// Needs both the gameplay state and an available hint.
			if (Progress.State == HogProgress.StateType.Gameplay && Progress.CanUseHint())
			{
				FxManager.Add(Progress.UseHint());
			}
		}

		/// <summary>
		/// Asks whether to skip the level: yes skips it and goes to the level menu, no plays on.
		/// </summary>
		public void OnCloseButtonClick()
		{
			if (Progress.State != HogProgress.StateType.Gameplay || !StateMachine.IsStateFocused())
			{
				return;
			}
			// Progress is told the dialog is open; Cancel undoes this by calling HideQuitDialog.
			Progress.ShowQuitDialog();
			StateMachine.ShowDialoguePanel(Localizer.GetLocalizedText(LocalizedTextType.HogInfo_SkipLevelQuestion), () =>
			{
				// Skip, then mark the level Finished so later updates and clicks find no gameplay
				// state, then go to the level menu.
				Progress.Skip();
				Progress.State = HogProgress.StateType.Finished;
				StateMachine.SetLevelMenuState();
			}, Progress.HideQuitDialog);
		}

		public void OnInstructionButtonClick()
		{
			if (Progress.State == HogProgress.StateType.Gameplay)
			{
				FxManager.Add(Progress.ShowInstruction());
			}
		}

		public void OnInstructionOkButtonClick()
		{
			if (Progress.State == HogProgress.StateType.ShowInstruction)
			{
				FxManager.Add(Progress.HideInstruction());
			}
		}

		public void OnWinPanelReplayButtonClick()
		{
			if (Progress.State == HogProgress.StateType.GameplayCompletedWin)
			{
				var moveResult = Progress.OnWinReplayClick();
				// The hide-window process is appended last, after the replay's own processes, in
				// the list handed to the manager.
				moveResult.Add(new HideWinWindowFxProcess());
				FxManager.Add(moveResult);
			}
		}

		public void OnWinPanelOkButtonClick()
		{
			if (Progress.State == HogProgress.StateType.GameplayCompletedWin)
			{
				FxManager.Add(Progress.OnWinClick());
			}
		}

		public void OnLosePanelOkButtonClick()
		{
			if (Progress.State == HogProgress.StateType.GameplayCompletedLose)
			{
				// Unlike the win path, the lose window and shade are hidden directly here, before
				// the progress's processes are queued.
				LoseWindowPanelGui.Hide();
				FxManager.ShadePanelGui.SetActive(false);
				FxManager.Add(Progress.OnLosePanelOkButtonClick());
			}
		}

		public void OnSettingsOpen()
		{
			if (Progress.State == HogProgress.StateType.Gameplay)
			{
				Progress.ShowSettings();
			}
		}

		public void OnSettingsClose()
		{
			if (Progress.State == HogProgress.StateType.ShowSettings)
			{
				Progress.HideSettings();
			}
		}
	}
}
