using System.Linq;
using UnityEngine;

namespace GameLogic.Puzzling.Data
{
	/// <summary>
	/// The puzzle sublevel: the characters speak their lines over the episode's puzzle picture;
	/// after the last line the sublevel is complete and the store opens.
	/// </summary>
	public class PuzzleState : State
	{
		private readonly PuzzleStartSettings StartSettings;
		private readonly PuzzleFxController FxController;
		private readonly MoveResult Dialog;
		private readonly BlackShadePanelGui BlackShadePanelGui;
		private float TimeTaken;

		public PuzzleState(PuzzleStartSettings puzzleStartSettings, StateMachineData stateMachineData, IStateMachine stateMachine) : base(stateMachineData, stateMachine)
		{
			StartSettings = puzzleStartSettings;
			var puzzleTable = stateMachineData.DataBase.GetPuzzleTable(puzzleStartSettings.EpisodeIndex);
			new ImageGui(RenderHelper.Find("PuzzlePicture")).SetSprite(
				stateMachineData.AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.PuzzleTextures, puzzleTable.PictureName));
			FxController = new PuzzleFxController(stateMachineData.AssetBundleManager);
			Dialog = FxController.PlayDialog(stateMachineData.DataBase, puzzleStartSettings.EpisodeIndex.Value);
			BlackShadePanelGui = BlackShadePanelGui.Find();
		}

		/// <summary>
		/// Runs only while the state is current, so the store is asked for once.
		/// </summary>
		public override void OnUpdate(float elapse)
		{
			base.OnUpdate(elapse);
			FxController.OnUpdate(elapse);
			TimeTaken += elapse;
			if (Dialog.FxProcessList.All(p => p.Finished))
			{
				StateMachineData.ProfileManager.CompleteSublevel(StartSettings.LevelIndex, default(ScoreInfo), false, (int) TimeTaken, false);
				StateMachine.SetStoreState(true);
			}
		}

		/// <summary>
		/// The close button leaves the puzzle for the level menu without completing it.
		/// </summary>
		public override void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation)
		{
			EnterNavigationButtons(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation, StateMachine.SetLevelMenuState, null, null);
		}

		public override BlackShadePanelGui GetBlackShadePanelGui()
		{
			return BlackShadePanelGui;
		}

		public override MusicType GetMusicType()
		{
			return MusicType.Gameplay;
		}
	}
}
