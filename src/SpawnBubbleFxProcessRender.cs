using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SpawnBubbleFxProcessRender : HogFxProcessRender<SpawnBubbleFxProcess> { public SpawnBubbleFxProcessRender(HogFxManager hogFxManager, SpawnBubbleFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
