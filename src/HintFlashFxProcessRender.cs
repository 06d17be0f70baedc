using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HintFlashFxProcessRender : HogFxProcessRender<HintFlashFxProcess> { public HintFlashFxProcessRender(HogFxManager hogFxManager, HintFlashFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
