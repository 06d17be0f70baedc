using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideWinWindowFxProcessRender : HogFxProcessRender<HideWinWindowFxProcess> { public HideWinWindowFxProcessRender(HogFxManager hogFxManager, HideWinWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
