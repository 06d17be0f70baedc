using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideInstructionFxProcessRender : HogFxProcessRender<HideInstructionFxProcess> { public HideInstructionFxProcessRender(HogFxManager hogFxManager, HideInstructionFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
