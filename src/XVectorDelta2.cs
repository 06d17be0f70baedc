using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public struct XVectorDelta2<TSpace>
	{
		public XVectorDelta2(float x, float y) { throw new NotImplementedException(); }
	}
}
