using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class BilinearMap3<TFrom, TTo>
	{
		public BilinearMap3(TFrom from, TTo to) { throw new NotImplementedException(); }
	}
}
