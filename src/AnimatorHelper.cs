using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public static class AnimatorHelper
	{
		public static Animator GetAnimator(GameObjectGui gui) { throw new NotImplementedException(); }
	}
}
