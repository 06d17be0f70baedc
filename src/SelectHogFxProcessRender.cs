using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class SelectHogFxProcessRender : HogFxProcessRender<SelectHogFxProcess> { public SelectHogFxProcessRender(HogFxManager hogFxManager, SelectHogFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
