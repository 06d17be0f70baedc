using System.Collections.Generic;
using System.Linq;

namespace GameLogic
{
	/// <summary>
	/// Hands out the level's templates at random, each once before any of them repeats; banana-mode
	/// templates handed out are not handed out again as ordinary items until the pool is used up.
	/// </summary>
	public class ItemTemplateCollection
	{
		private readonly List<ItemTemplate> ItemTemplateList;
		private readonly List<ItemTemplate> BlockerTemplateList;
		private readonly List<ItemTemplate> BananaModeUsedList;
		private readonly HashSet<ItemTemplate> Excluded;
		private readonly HashSet<ItemTemplate> Used = new HashSet<ItemTemplate>();
		private readonly System.Random Random = new System.Random();
		private int BlockerIndex;

		public ItemTemplateCollection(List<ItemTemplate> itemTemplateList, List<ItemTemplate> blockerTemplateList, List<ItemTemplate> bananaModeUsedList, List<ItemTemplate> bananaModeExcludedList)
		{
			ItemTemplateList = itemTemplateList;
			BlockerTemplateList = blockerTemplateList;
			BananaModeUsedList = bananaModeUsedList;
			Excluded = new HashSet<ItemTemplate>(bananaModeExcludedList);
		}

		public ItemTemplate GetItem()
		{
			return Take(ItemTemplateList);
		}

		/// <summary>
		/// Blockers come in the collection's (already shuffled) order and cycle.
		/// </summary>
		public ItemTemplate GetBlocker()
		{
			return BlockerTemplateList[BlockerIndex++ % BlockerTemplateList.Count];
		}

		public ItemTemplate GetBananaModeItem()
		{
			return BananaModeUsedList.Any(t => !Excluded.Contains(t)) ? Take(BananaModeUsedList) : GetItem();
		}

		private ItemTemplate Take(List<ItemTemplate> list)
		{
			var free = list.Where(t => !Used.Contains(t) && !Excluded.Contains(t)).ToList();
			if (!free.Any())
			{
				Used.ExceptWith(list);
				free = list.Where(t => !Excluded.Contains(t)).ToList();
			}
			var itemTemplate = free[Random.Next(free.Count)];
			Used.Add(itemTemplate);
			return itemTemplate;
		}
	}
}
