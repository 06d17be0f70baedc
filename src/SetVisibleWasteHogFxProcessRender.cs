using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SetVisibleWasteHogFxProcessRender : HogFxProcessRender<SetVisibleWasteHogFxProcess> { public SetVisibleWasteHogFxProcessRender(HogFxManager hogFxManager, SetVisibleWasteHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
