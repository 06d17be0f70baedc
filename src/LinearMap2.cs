using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class LinearMap2<TFrom, TTo>
	{
		public XVector2<TTo> Map(XVector2<TFrom> v) { throw new NotImplementedException(); }
	}
}
