using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ItemProgressRender
	{
		public ItemProgressRender(HogSceneHierarchy sceneHierarchy, ItemProgress itemProgress, IMaterialStorage materialStorage, HogStartSettings startSettings) { throw new NotImplementedException(); }
		public ItemProgress ItemProgress { get { throw new NotImplementedException(); } }
		public XVector3<HogCenterLinearSpace3> Position { get { throw new NotImplementedException(); } set { } }
		public void MoveTo(XVector3<HogCenterLinearSpace3> position, float speed, Func<float, float> function) { throw new NotImplementedException(); }
		public void BurstBubble() { throw new NotImplementedException(); }
		public void SetVisible(bool visible, float speed, MoveableProcessType processType) { throw new NotImplementedException(); }
		public void StopPipelineAnimation() { throw new NotImplementedException(); }
		public void StopHintFlash() { throw new NotImplementedException(); }
		public bool IsItem(GameObject gameObject) { throw new NotImplementedException(); }
		public bool IsItem(ItemProgress itemProgress) { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public void Destroy() { throw new NotImplementedException(); }
	}
}
