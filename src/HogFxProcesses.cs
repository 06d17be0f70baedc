/*
 * Plain data carriers, each describing one visual step. HogProgress returns them, HogController
 * passes them to the FX manager, and a render class typed to each process plays it.
 * ClickBlockerFxProcess, for example, is played by ClickBlockerFxProcessRender. Fields are
 * readonly and set only in constructors, and several classes carry no data at all, so the type
 * itself is the message. ItemFxProcess is the base for steps about one item.
 */
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;

namespace GameLogic
{
	public class TimeoutFxProcess : FxProcess
	{
		/// <summary>
		/// A duration, the only data this step carries.
		/// </summary>
		public readonly float Time;

		public TimeoutFxProcess(float time)
		{
			Time = time;
		}
	}

	public class ItemFxProcess : FxProcess
	{
		public readonly ItemProgress ItemProgress;

		public ItemFxProcess(ItemProgress itemProgress)
		{
			ItemProgress = itemProgress;
		}
	}

	public class HideQueueItemFxProcess : ItemFxProcess
	{
		public HideQueueItemFxProcess(ItemProgress itemProgress) : base(itemProgress)
		{
		}
	}

	public class SetCounterHogFxProcess : FxProcess
	{
		/// <summary>
		/// The match count to show.
		/// </summary>
		public readonly int MatchCount;

		public SetCounterHogFxProcess(int matchCount)
		{
			MatchCount = matchCount;
		}
	}

	public class SetScoreHogFxProcess : FxProcess
	{
		public readonly int Score;

		public SetScoreHogFxProcess(int score)
		{
			Score = score;
		}
	}

	public class SelectHogFxProcess : ItemFxProcess
	{
		public readonly bool Select;

		public SelectHogFxProcess(ItemProgress itemProgress, bool select) : base(itemProgress)
		{
			Select = select;
		}
	}

	public class CombineHogFxProcess : FxProcess
	{
		/// <summary>
		/// The items combined, the score for the pick and the time gained.
		/// </summary>
		public readonly List<ItemProgress> ItemProgressList;
		public readonly int ScoreOnPick;
		public readonly int TimeGain;

		public CombineHogFxProcess(List<ItemProgress> itemProgressList, int scoreOnPick, int bonusLevel, int timeGain, RotationHogMode rotationHogMode)
		{
			ItemProgressList = itemProgressList;
			ScoreOnPick = scoreOnPick;
			TimeGain = timeGain;
		}
	}

	public class PickHogFxProcess : FxProcess
	{
		/// <summary>
		/// The queue record the pick belongs to, the first selected item and the picked items.
		/// </summary>
		public readonly ItemQueueRecord ItemQueueRecord;
		public readonly ItemProgress FirstSelected;
		public readonly List<ItemProgress> ItemProgressList;

		public PickHogFxProcess(ItemQueueRecord itemQueueRecord, ItemProgress firstSelected, List<ItemProgress> itemProgressList)
		{
			ItemQueueRecord = itemQueueRecord;
			FirstSelected = firstSelected;
			ItemProgressList = itemProgressList;
		}
	}

	/// <summary>
	/// The base for restriction steps: a slot in RestrictionSet and the item template for it. The
	/// subclass type alone tells a show from a hide.
	/// </summary>
	public class RestrictionHogFxProcess : FxProcess
	{
		public readonly Index1<RestrictionSet> Index;
		public readonly ItemTemplate ItemTemplate;

		public RestrictionHogFxProcess(Index1<RestrictionSet> index, ItemTemplate itemTemplate)
		{
			Index = index;
			ItemTemplate = itemTemplate;
		}
	}

	/// <summary>
	/// Played by HideRestrictionHogFxProcessRender, which finishes when the grid's hide status
	/// does.
	/// </summary>
	public class HideRestrictionHogFxProcess : RestrictionHogFxProcess
	{
		public HideRestrictionHogFxProcess(Index1<RestrictionSet> index, ItemTemplate itemTemplate) : base(index, itemTemplate)
		{
		}
	}

	public class ShowRestrictionHogFxProcess : RestrictionHogFxProcess
	{
		public ShowRestrictionHogFxProcess(Index1<RestrictionSet> index, ItemTemplate itemTemplate) : base(index, itemTemplate)
		{
		}
	}

	public class SetVisibleWasteHogFxProcess : ItemFxProcess
	{
		/// <summary>
		/// Whether the waste item becomes visible (true) or hidden (false).
		/// </summary>
		public readonly bool Visible;

		public SetVisibleWasteHogFxProcess(ItemProgress itemProgress, bool visible) : base(itemProgress)
		{
			Visible = visible;
		}
	}

	public class HintFlashFxProcess : FxProcess
	{
		public readonly List<ItemProgress> ItemProgressList;
		/// <summary>New positions of the items pushed aside so the hinted set stays in view.</summary>
		public readonly Dictionary<ItemProgress, Vector3> ShiftMap;

		public HintFlashFxProcess(List<ItemProgress> itemProgressList, Dictionary<ItemProgress, Vector3> shiftMap)
		{
			ItemProgressList = itemProgressList;
			ShiftMap = shiftMap;
		}
	}

	public class RefreshHintFxProcess : FxProcess
	{
		/// <summary>
		/// The same pair of values that the explicit HintButtonGui.Refresh overload takes.
		/// </summary>
		public readonly int Count;
		public readonly int Fill;

		public RefreshHintFxProcess(int count, int fill)
		{
			Count = count;
			Fill = fill;
		}
	}

	public class PickStarFxProcess : ItemFxProcess
	{
		public PickStarFxProcess(ItemProgress itemProgress) : base(itemProgress)
		{
		}
	}

	/// <summary>
	/// Played by HideStarFxProcessRender, which hides the star item.
	/// </summary>
	public class HideStarFxProcess : ItemFxProcess
	{
		public HideStarFxProcess(ItemProgress itemProgress) : base(itemProgress)
		{
		}
	}

	public class ShowLoseWindowFxProcess : FxProcess
	{
	}

	public class ShowWinWindowFxProcess : FxProcess
	{
		/// <summary>
		/// The score to show on the win window.
		/// </summary>
		public readonly int Score;

		public ShowWinWindowFxProcess(int score)
		{
			Score = score;
		}
	}

	/// <summary>
	/// HogController appends this after a replay's processes; HideWinWindowFxProcessRender plays
	/// it.
	/// </summary>
	public class HideWinWindowFxProcess : FxProcess
	{
	}

	public class StartFireworkFxProcess : FxProcess
	{
	}

	public class InitHogFxProcess : FxProcess
	{
	}

	public class HideAllHogFxProcess : FxProcess
	{
	}

	/// <summary>
	/// Played by ClickBlockerFxProcessRender as a shake; HogController creates it when a Blocker is
	/// pressed.
	/// </summary>
	public class ClickBlockerFxProcess : ItemFxProcess
	{
		public ClickBlockerFxProcess(ItemProgress itemProgress) : base(itemProgress)
		{
		}
	}

	public class ShowInstructionFxProcess : FxProcess
	{
	}

	/// <summary>
	/// Played by HideInstructionFxProcessRender.
	/// </summary>
	public class HideInstructionFxProcess : FxProcess
	{
	}

	public class ItemFlyawayFxProcess : FxProcess
	{
	}

	public class ShufffleHogFxProcess : FxProcess
	{
		/// <summary>
		/// Each item's destination in hog-center space.
		/// </summary>
		public readonly Dictionary<ItemProgress, XVector3<HogCenterLinearSpace3>> TargetMap;

		public ShufffleHogFxProcess(Dictionary<ItemProgress, XVector3<HogCenterLinearSpace3>> targetMap)
		{
			TargetMap = targetMap;
		}
	}

	public class BurstBubbleFxProcess : ItemFxProcess
	{
		/// <summary>
		/// Where the bubble bursts, in hog-center space.
		/// </summary>
		public readonly XVector3<HogCenterLinearSpace3> Position;

		public BurstBubbleFxProcess(ItemProgress itemProgress, XVector3<HogCenterLinearSpace3> position) : base(itemProgress)
		{
			Position = position;
		}
	}

	public class SpawnBubbleFxProcess : ItemFxProcess
	{
		public SpawnBubbleFxProcess(ItemProgress itemProgress) : base(itemProgress)
		{
		}
	}
}
