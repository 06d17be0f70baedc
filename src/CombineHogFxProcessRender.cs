using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class CombineHogFxProcessRender : HogFxProcessRender<CombineHogFxProcess> { public CombineHogFxProcessRender(HogFxManager hogFxManager, CombineHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
