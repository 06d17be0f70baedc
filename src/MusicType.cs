using System;
using System.Collections;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public enum MusicType { Unknown, None, Gameplay, Menu }
}
