using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public struct ScoreInfo
	{
		public int ItemBonus;
		public int HintBonus;
		public int TimeBonus;
		public int Total { get { throw new NotImplementedException(); } }
	}
}
