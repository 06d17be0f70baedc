using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public enum AnimationTriggerType { Show, ShowInstantly, Hide }
}
