using DataBaseLib;
using GameLogic;
using System.Collections.Generic;
using System;
using UnityEngine;
using Utils;

namespace GameLogic.Puzzling.Data
{
	public interface IPuzzleFxController { }
}
