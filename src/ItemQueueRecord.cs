using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ItemQueueRecord
	{
		public ItemQueueRecord(ItemProgress itemProgress) { throw new NotImplementedException(); }
		public ItemProgress ItemProgress { get { throw new NotImplementedException(); } }
		public void OnUpdate(float elapse) { throw new NotImplementedException(); }
		public bool NeedToRemove() { throw new NotImplementedException(); }
	}
}
