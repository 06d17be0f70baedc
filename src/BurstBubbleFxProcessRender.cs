using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class BurstBubbleFxProcessRender : HogFxProcessRender<BurstBubbleFxProcess> { public BurstBubbleFxProcessRender(HogFxManager hogFxManager, BurstBubbleFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
