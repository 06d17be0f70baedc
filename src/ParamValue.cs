using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public enum ParamValue { Position1, Position2, Position3, Position4 }
}
