using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ClickBlockerFxProcessRender : HogFxProcessRender<ClickBlockerFxProcess> { public ClickBlockerFxProcessRender(HogFxManager hogFxManager, ClickBlockerFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
