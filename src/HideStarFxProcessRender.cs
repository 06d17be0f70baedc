using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideStarFxProcessRender : HogFxProcessRender<HideStarFxProcess> { public HideStarFxProcessRender(HogFxManager hogFxManager, HideStarFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
