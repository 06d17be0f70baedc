using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ShowLoseWindowFxProcessRender : HogFxProcessRender<ShowLoseWindowFxProcess> { public ShowLoseWindowFxProcessRender(HogFxManager hogFxManager, ShowLoseWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
