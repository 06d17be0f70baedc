/*
 * For each puzzle, the constructor loads the sprite into the scene object of the same name and
 * wraps it in an ItemRender whose visibility follows the profile's progress. The dialogue
 * controller then starts at index 0. OnUpdate ticks the controller and every item render. The
 * close button leads to the level menu when FromPuzzle is set, and to the main menu otherwise.
 */
using System.Collections.Generic;
using GameLogic.Puzzling;
using UnityEngine;
using Utils;

namespace GameLogic
{
	/// <summary>
	/// The prizes: each episode's puzzle picture, shown once the profile has completed that puzzle,
	/// with the store's character line.
	/// </summary>
	public class StoreState : State
	{
		private readonly bool FromPuzzle;
		private readonly PuzzleFxController FxController;
		private readonly List<ItemRender> ItemRenderList = new List<ItemRender>();
		private readonly BlackShadePanelGui BlackShadePanelGui;

		public StoreState(bool fromPuzzle, StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
			FromPuzzle = fromPuzzle;
			foreach (var puzzle in stateMachineData.DataBase.PuzzleTable.Values)
			{
				RenderHelper.Find(puzzle.PictureName).GetComponent<SpriteRenderer>().sprite =
					stateMachineData.AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.StoreItem, puzzle.PictureName);
				var itemRender = new ItemRender(puzzle.PictureName);
				// A puzzle's level pairs its episode with the fixed puzzle sublevel, so episode 3
				// gives (3, GameplayHelper.PuzzleIndex).
				var levelIndex = SetInfoHelper.GetLevelIndex(new Index1<EpisodeSet>(puzzle.EpisodeIndex), GameplayHelper.PuzzleIndex);
				itemRender.SetVisible(stateMachineData.ProfileManager.IsSublevelCompleted(levelIndex), MoveableProcessType.FxProcess);
				ItemRenderList.Add(itemRender);
			}
			FxController = new PuzzleFxController(stateMachineData.AssetBundleManager);
			FxController.PlayDialog(stateMachineData.DataBase, 0);
			BlackShadePanelGui = BlackShadePanelGui.Find();
		}

		private void OnCloseButtonClick()
		{
			if (FromPuzzle) StateMachine.SetLevelMenuState();
			else StateMachine.SetMainMenuState(MainMenuState.BackgroundScene);
		}

		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			FxController.OnUpdate(elapse);
			foreach (var itemRender in ItemRenderList) itemRender.OnUpdate(elapse);
		}

		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
			EnterNavigationButtons(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation, OnCloseButtonClick, null, null);
		}

		public override BlackShadePanelGui GetBlackShadePanelGui()
		{
			return BlackShadePanelGui;
		}

		public override MusicType GetMusicType()
		{
			return MusicType.Menu;
		}
	}
}
