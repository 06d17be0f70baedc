using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class FocusManager
	{
		public FocusManager() { throw new NotImplementedException(); }
		public void OnFrameStart() { throw new NotImplementedException(); }
		public void OnFrameEnd() { throw new NotImplementedException(); }
	}
}
