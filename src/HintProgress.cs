using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HintProgress
	{
		public HintProgress() { throw new NotImplementedException(); }
		public int Count;
		public int Fill;
		public void Increment() { throw new NotImplementedException(); }
		public void IncrementCount(int count) { throw new NotImplementedException(); }
	}
}
