using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ShowInstructionFxProcessRender : HogFxProcessRender<ShowInstructionFxProcess> { public ShowInstructionFxProcessRender(HogFxManager hogFxManager, ShowInstructionFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
