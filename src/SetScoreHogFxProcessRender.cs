using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SetScoreHogFxProcessRender : HogFxProcessRender<SetScoreHogFxProcess> { public SetScoreHogFxProcessRender(HogFxManager hogFxManager, SetScoreHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
