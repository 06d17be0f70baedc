using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class RestrictionProgressRender
	{
		public RestrictionProgressRender(RestrictionProgress restrictionProgress, GameObject gameObject, bool monochrome, IMaterialStorage materialStorage) { throw new NotImplementedException(); }
		public RestrictionProgress RestrictionProgress { get { throw new NotImplementedException(); } }
		public void SetVisible(bool visible) { throw new NotImplementedException(); }
		public IProcessStatus Show(ItemTemplate itemTemplate) { throw new NotImplementedException(); }
		public IProcessStatus Hide() { throw new NotImplementedException(); }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
	}
}
