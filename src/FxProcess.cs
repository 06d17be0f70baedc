using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class FxProcess
	{
		public void StartAfter(FxProcess fxProcess) { throw new NotImplementedException(); }
	}
}
