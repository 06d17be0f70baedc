using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideAllHogFxProcessRender : HogFxProcessRender<HideAllHogFxProcess> { public HideAllHogFxProcessRender(HogFxManager hogFxManager, HideAllHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
