using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class TimeoutFxProcessRender : FxProcessRender { public TimeoutFxProcessRender(TimeoutFxProcess fxProcess) : base(fxProcess) { } public override void OnStartProcess() { } public override void OnUpdateProcess(float elapse) { } public override void OnDestroyProcess() { } }
}
