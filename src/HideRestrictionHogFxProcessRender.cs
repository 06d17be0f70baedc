using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideRestrictionHogFxProcessRender : HogFxProcessRender<HideRestrictionHogFxProcess> { public HideRestrictionHogFxProcessRender(HogFxManager hogFxManager, HideRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
