using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class MoveResult
	{
		public MoveResult() { throw new NotImplementedException(); }
		public T Add<T>(T fxProcess) where T : FxProcess { throw new NotImplementedException(); }
	}
}
