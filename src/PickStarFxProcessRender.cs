using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class PickStarFxProcessRender : HogFxProcessRender<PickStarFxProcess> { public PickStarFxProcessRender(HogFxManager hogFxManager, PickStarFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
