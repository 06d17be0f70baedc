using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class RefreshHintFxProcessRender : HogFxProcessRender<RefreshHintFxProcess> { public RefreshHintFxProcessRender(HogFxManager hogFxManager, RefreshHintFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
