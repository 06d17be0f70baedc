using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ShowWinWindowFxProcessRender : HogFxProcessRender<ShowWinWindowFxProcess> { public ShowWinWindowFxProcessRender(HogFxManager hogFxManager, ShowWinWindowFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
