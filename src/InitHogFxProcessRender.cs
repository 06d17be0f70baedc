using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class InitHogFxProcessRender : HogFxProcessRender<InitHogFxProcess> { public InitHogFxProcessRender(HogFxManager hogFxManager, InitHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
