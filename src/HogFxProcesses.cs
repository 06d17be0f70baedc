using System;
using System.Collections.Generic;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
	public class TimeoutFxProcess : FxProcess { }

	public class HideQueueItemFxProcess : FxProcess { public HideQueueItemFxProcess(ItemProgress itemProgress) { throw new NotImplementedException(); } }

	public class SetCounterHogFxProcess : FxProcess { public SetCounterHogFxProcess(int matchCount) { throw new NotImplementedException(); } }

	public class SetScoreHogFxProcess : FxProcess { public SetScoreHogFxProcess(int score) { throw new NotImplementedException(); } }

	public class SelectHogFxProcess : FxProcess { public SelectHogFxProcess(ItemProgress itemProgress, bool select) { throw new NotImplementedException(); } }

	public class CombineHogFxProcess : FxProcess { public CombineHogFxProcess(List<ItemProgress> itemProgressList, int scoreOnPick, int bonusLevel, int timeGain, RotationHogMode rotationHogMode) { throw new NotImplementedException(); } }

	public class PickHogFxProcess : FxProcess { public PickHogFxProcess(ItemQueueRecord itemQueueRecord, ItemProgress firstSelected, List<ItemProgress> itemProgressList) { throw new NotImplementedException(); } }

	public class HideRestrictionHogFxProcess : FxProcess { public HideRestrictionHogFxProcess(Index1<RestrictionSet> index, ItemTemplate itemTemplate) { throw new NotImplementedException(); } }

	public class ShowRestrictionHogFxProcess : FxProcess { public ShowRestrictionHogFxProcess(Index1<RestrictionSet> index, ItemTemplate itemTemplate) { throw new NotImplementedException(); } }

	public class SetVisibleWasteHogFxProcess : FxProcess { public SetVisibleWasteHogFxProcess(ItemProgress itemProgress, bool visible) { throw new NotImplementedException(); } }

	public class HintFlashFxProcess : FxProcess { public HintFlashFxProcess(List<ItemProgress> itemProgressList, Dictionary<ItemProgress, Vector3> shiftMap) { throw new NotImplementedException(); } }

	public class RefreshHintFxProcess : FxProcess { public RefreshHintFxProcess(int count, int fill) { throw new NotImplementedException(); } }

	public class PickStarFxProcess : FxProcess { public PickStarFxProcess(ItemProgress itemProgress) { throw new NotImplementedException(); } }

	public class HideStarFxProcess : FxProcess { public HideStarFxProcess(ItemProgress itemProgress) { throw new NotImplementedException(); } }

	public class ShowLoseWindowFxProcess : FxProcess { public ShowLoseWindowFxProcess() { throw new NotImplementedException(); } }

	public class ShowWinWindowFxProcess : FxProcess { public ShowWinWindowFxProcess(int score) { throw new NotImplementedException(); } }

	public class HideWinWindowFxProcess : FxProcess { }

	public class StartFireworkFxProcess : FxProcess { public StartFireworkFxProcess() { throw new NotImplementedException(); } }

	public class InitHogFxProcess : FxProcess { public InitHogFxProcess() { throw new NotImplementedException(); } }

	public class HideAllHogFxProcess : FxProcess { public HideAllHogFxProcess() { throw new NotImplementedException(); } }

	public class ClickBlockerFxProcess : FxProcess { public ClickBlockerFxProcess(ItemProgress itemProgress) { throw new NotImplementedException(); } }

	public class ShowInstructionFxProcess : FxProcess { public ShowInstructionFxProcess() { throw new NotImplementedException(); } }

	public class HideInstructionFxProcess : FxProcess { public HideInstructionFxProcess() { throw new NotImplementedException(); } }

	public class ItemFlyawayFxProcess : FxProcess { public ItemFlyawayFxProcess() { throw new NotImplementedException(); } }

	public class ShufffleHogFxProcess : FxProcess { public ShufffleHogFxProcess(Dictionary<ItemProgress, XVector3<HogCenterLinearSpace3>> targetMap) { throw new NotImplementedException(); } }

	public class BurstBubbleFxProcess : FxProcess { public BurstBubbleFxProcess(ItemProgress itemProgress, XVector3<HogCenterLinearSpace3> position) { throw new NotImplementedException(); } }

	public class SpawnBubbleFxProcess : FxProcess { public SpawnBubbleFxProcess(ItemProgress itemProgress) { throw new NotImplementedException(); } }
}
