using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SetCounterHogFxProcessRender : HogFxProcessRender<SetCounterHogFxProcess> { public SetCounterHogFxProcessRender(HogFxManager hogFxManager, SetCounterHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
