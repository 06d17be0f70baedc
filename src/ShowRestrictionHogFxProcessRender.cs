using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ShowRestrictionHogFxProcessRender : HogFxProcessRender<ShowRestrictionHogFxProcess> { public ShowRestrictionHogFxProcessRender(HogFxManager hogFxManager, ShowRestrictionHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
