using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class PickHogFxProcessRender : HogFxProcessRender<PickHogFxProcess> { public PickHogFxProcessRender(HogFxManager hogFxManager, PickHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
