/*
 * Fetches the Animator component on the scene object that an interface wrapper holds.
 */
using UnityEngine;

namespace GameLogic
{
	public static class AnimatorHelper
	{
		public static Animator GetAnimator(GameObjectGui gui)
		{
			return gui.GameObject.GetComponent<Animator>();
		}
	}
}
