using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ItemFlyawayFxProcessRender : HogFxProcessRender<ItemFlyawayFxProcess> { public ItemFlyawayFxProcessRender(HogFxManager hogFxManager, ItemFlyawayFxProcess fxProcess) : base(hogFxManager, fxProcess) { } public override void OnStartProcess() { } public override void OnDestroyProcess() { } }
}
