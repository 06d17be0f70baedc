using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class HideQueueItemFxProcessRender : HogFxProcessRender<HideQueueItemFxProcess> { public HideQueueItemFxProcessRender(HogFxManager hogFxManager, HideQueueItemFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
