using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// One screen of the game, built by the StateMachine once its scene is loaded and dropped when
	/// the next state's scene replaces it.
	/// </summary>
	public abstract class State
	{
		protected readonly StateMachineData StateMachineData;
		protected readonly IStateMachine StateMachine;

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

		public virtual BlackZtmlPanelGui GetBlackZtmlPanelGui()
		{
			return null;
		}

		/// <summary>
		/// Runs while the fade starts; the cheat menu does not carry over to the next state.
		/// </summary>
		public virtual void OnExit(bool needHideCloseButton, bool needHideLeftArrow, bool needHideRightArrow)
		{
			StateMachineData.CheatManager.HideCheatMenu();
		}

		public virtual void OnGui()
		{
		}

		public virtual void OnApplicationQuit()
		{
		}
	}
}
