using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class StartFireworkFxProcessRender : HogFxProcessRender<StartFireworkFxProcess> { public StartFireworkFxProcessRender(HogFxManager hogFxManager, StartFireworkFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
