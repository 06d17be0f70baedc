using System;
using System.Collections.Generic;
using DataBaseLib;

namespace GameLogic
{
	/// <summary>
	/// One screen of the game, built by the StateMachine once its scene is loaded and dropped when
	/// the next state's scene replaces it.
	/// </summary>
	public abstract class State
	{
		private static readonly string[] NavigationButtonNames = { "CloseButton", "LeftArrowButton", "RightArrowButton" };

		protected readonly StateMachineData StateMachineData;
		protected readonly IStateMachine StateMachine;
		private readonly List<AnimButtonGui> NavigationButtons = new List<AnimButtonGui>();

		protected State(StateMachineData stateMachineData, IStateMachine stateMachine)
		{
			StateMachineData = stateMachineData;
			StateMachine = stateMachine;
		}

		public string Name
		{
			get { return GetType().Name; }
		}

		/// <summary>
		/// The animations say how the shared close and arrow buttons appear (see StateVisibleGui).
		/// </summary>
		public abstract void OnEnter(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation);

		public abstract MusicType GetMusicType();

		public virtual void OnUpdate(float elapse)
		{
			foreach (var button in NavigationButtons)
			{
				button.OnUpdate(elapse);
			}
		}

		public virtual void RefreshLocalization()
		{
		}

		/// <summary>
		/// Draws the F1 developer menu with GUILayout; true closes the menu.
		/// </summary>
		public virtual bool OnCheatGui()
		{
			return false;
		}

		public virtual BlackShadePanelGui GetBlackShadePanelGui()
		{
			return null;
		}

		/// <summary>
		/// Runs while the fade starts; the cheat menu does not carry over to the next state.
		/// </summary>
		public virtual void OnExit(bool needHideCloseButton, bool needHideLeftArrow, bool needHideRightArrow)
		{
			StateMachineData.CheatManager.HideCheatMenu();

			var hide = new[] { needHideCloseButton, needHideLeftArrow, needHideRightArrow };
			for (var i = 0; i < NavigationButtons.Count; i++)
			{
				if (hide[i]) Animate(NavigationButtons[i], AnimationTriggerType.Hide);
			}
		}

		public virtual void OnGui()
		{
		}

		public virtual void OnApplicationQuit()
		{
		}

		/// <summary>
		/// Takes the scene's close and arrow buttons, shows each as its animation says and gives it
		/// its action.
		/// </summary>
		protected void EnterNavigationButtons(AnimationTriggerType closeButtonAnimation, AnimationTriggerType leftArrowButtonAnimation, AnimationTriggerType rightArrowButtonAnimation, Action onClose, Action onLeftArrow, Action onRightArrow)
		{
			var animations = new[] { closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation };
			var actions = new[] { onClose, onLeftArrow, onRightArrow };
			for (var i = 0; i < NavigationButtonNames.Length; i++)
			{
				var button = new AnimButtonGui(RenderHelper.Find(NavigationButtonNames[i]));
				button.SetClickAction(actions[i], i == 0 ? SoundType.ButtonBookExit : SoundType.UIButtonClick);
				Animate(button, animations[i]);
				NavigationButtons.Add(button);
			}
		}

		private static void Animate(AnimButtonGui button, AnimationTriggerType animation)
		{
			button.SetActive(animation != AnimationTriggerType.Hide);
			AnimatorHelper.GetAnimator(button).SetTrigger(animation.ToString());
		}
	}
}
