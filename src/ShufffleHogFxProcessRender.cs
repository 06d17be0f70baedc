using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ShufffleHogFxProcessRender : HogFxProcessRender<ShufffleHogFxProcess> { public ShufffleHogFxProcessRender(HogFxManager hogFxManager, ShufffleHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
