using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class ItemTemplateCollection
	{
		public ItemTemplateCollection(List<ItemTemplate> itemTemplateList, List<ItemTemplate> blockerTemplateList, List<ItemTemplate> bananaModeUsedList, List<ItemTemplate> bananaModeExcludedList) { throw new NotImplementedException(); }
		public ItemTemplate GetItem() { throw new NotImplementedException(); }
		public ItemTemplate GetBlocker() { throw new NotImplementedException(); }
		public ItemTemplate GetBananaModeItem() { throw new NotImplementedException(); }
	}
}
