/*
 * Plays hidden-object levels in two ways: through the full state machine with simulated mouse
 * input and UI buttons, or directly on a HogProgress with no rendering. Start loads the game once
 * and caches it in the static Game, so every test after the first reuses the same state machine
 * and profile, and Clicks keeps growing across tests. OpenLevel waits for a menu state, switches
 * to a HogState and dismisses the instruction, while ClickItem moves an item's render aside and
 * clicks or drags it. Play, Click, Match and Hint call HogProgress directly and return the fx
 * processes each move produces, and the tests inspect those.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using DataBaseLib;
using UnityEngine;
using Xunit;
using Mode = GameLogic.StartSettingsGeneratorHelper.Mode;

namespace GameLogic.Tests
{
	public class HogTests
	{
		/// <summary>
		/// Level 3-2 is used by Settings, and by the win test to check that the profile marks it
		/// completed.
		/// </summary>
		static readonly Index2<LevelSet> Level = new Index2<LevelSet>(3, 2);
		/// <summary>
		/// It is built once by Start and cached across tests.
		/// </summary>
		static StateMachine Game;
		/// <summary>
		/// It grows with each ClickItem call, so each clicked item gets its own x offset, 1000 px
		/// further than the previous one.
		/// </summary>
		static int Clicks;

		/// <summary>The game with its data loaded, shared by the tests.</summary>
		static StateMachine Start()
		{
			// Returning the cached game means data loading and InitState run only on the first
			// call.
			if (Game != null) return Game;
			TestHelper.UseShippedAssets();
			Game = new StateMachine();
			Game.InitState();
			// Up to 600 frames run until the data is loaded; Frames returns without failing if it
			// never is.
			Frames(600, () => Game.StateMachineData.Data != null);
			return Game;
		}

		static void Frames(int count, Func<bool> until = null, params int[] buttons)
		{
			// The loop stops after count frames or as soon as until returns true. Because until is
			// checked before each frame, a condition already true runs no frame at all.
			for (var i = 0; i < count && (until == null || !until()); i++)
			{
				// Holds the given mouse buttons, and no keys, for this frame; an empty buttons
				// array releases them.
				Input.Hold(new KeyCode[0], buttons);
				Game.OnUpdate(FrameLoop.FrameTime);
			}
		}

		static T Get<T>(object o, string field)
		{
			// Reads a private or public instance field by reflection; for a missing name GetField
			// returns null, and GetValue then throws NullReferenceException.
			return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Opens a level through the state machine and presses its instruction's OK.</summary>
		static HogState OpenLevel(HogStartSettings settings)
		{
			// Waits for a state from which a level can be opened: the main menu, a level menu or
			// an earlier level. Start is called inside the first check, so Game exists before
			// Frames updates it.
			Frames(600, () => Get<object>(Start(), "State") is MainMenuState || Get<object>(Game, "State") is HogState || Get<object>(Game, "State") is LevelMenuState);
			Game.SetHogState(settings);
			// The switch takes several frames; the level is ready once the machine is in its
			// ProcessState phase.
			Frames(600, () => Get<object>(Game, "State") is HogState && Game.Phase == StateMachine.StateMachinePhase.ProcessState);
			var state = (HogState)Get<object>(Game, "State");
			// A few frames let the instruction window appear before its OK button is looked up.
			Frames(10);
			Press("InstructionWindowPanelGui/OkButton");
			Frames(30);
			return state;
		}

		static void Press(string button)
		{
			// A missing object makes Find return null, and the test fails here.
			GameObject.Find(button).GetComponent<UnityEngine.UI.Button>().onClick.Invoke();
		}

		/// <summary>Clicks the item with the mouse (or drags it dragX pixels), once it is moved aside to a spot of its own.</summary>
		static void ClickItem(HogState state, ItemProgress item, float dragX = 0)
		{
			// Places the render at x = 2000 + 1000 * Clicks; for example, the third click in a run
			// puts it at 4000, so it never shares a spot with an earlier clicked item.
			var render = Get<HogGridManager>(state, "GridManager").GetItem(item);
			render.Position = new XVector3<HogCenterLinearSpace3>(2000 + 1000 * Clicks++, 0, render.Position.Z);
			// Aims the mouse at the item's screen point through the scene camera.
			Input.mousePosition = Get<HogSceneHierarchy>(state, "SceneHierarchy").Camera.WorldToScreenPoint(render.GlobalPosition.Vector3);
			// Three frames: the first presses button 0, the second holds it while the pointer has
			// moved by dragX, and the third releases it.
			Frames(1, null, 0);
			Input.mousePosition += new Vector3(dragX, 0, 0);
			Frames(1, null, 0);
			Frames(1);
		}

		static HogStartSettings Settings(ParamVariant set = ParamVariant.Two, SplitHogMode split = 0, ColorHogMode color = 0, SizeHogMode size = 0, RestrictionHogMode restriction = 0,
			ActionHogMode action = 0, BlockerHogMode blocker = 0, BonusHogMode bonus = 0, BubbleHogMode bubble = 0, int totalRepeat = 1, ShuffleHogMode shuffle = 0,
			int groups = 10, PositionHogMode position = 0)
		{
			// All of these fixed values apply to every test; only the named parameters vary
			// between tests.
			return new HogStartSettings(Level, groups, set, split, color, ParamVariant.Three.ToJust(), size, ParamVariant.Three.ToJust(), AlphaHogMode.Opaque, RotationHogMode.Off,
				position, restriction, action, blocker, shuffle, bonus, bubble, totalRepeat, 180, 20, StartSettingsGeneratorHelper.GetUsedAtlasList(Level), 1);
		}

		/// <summary>A level's progress started and past its instruction.</summary>
		static HogProgress Play(HogStartSettings settings)
		{
			var data = Start().StateMachineData;
			// This progress is built outside any HogState, so moves are made by calling it
			// directly, with no rendering or input.
			var progress = new HogProgress(settings, data.Data.ItemDatabase, data.ProfileManager, Game);
			progress.Start();
			progress.HideInstruction();
			return progress;
		}

		static IEnumerable<ItemProgress> Mains(HogProgress progress)
		{
			// Keeps only main items still on the field: visible and not yet picked.
			return progress.ItemProgressList.Where(i => i.ItemType == ItemType.Main && i.Visible && !i.Picked);
		}

		static List<FxProcess> Click(HogProgress progress, ItemProgress item)
		{
			// Clicks at the item's own position and returns the fx that the click produced.
			return progress.OnClick(item, item.Position).FxProcessList;
		}

		/// <summary>Clears the selection by selecting a lone item of another template.</summary>
		static void Reset(HogProgress progress, ItemTemplate template)
		{
			// Needs at least one visible main item of another template; First throws otherwise.
			Click(progress, Mains(progress).First(i => i.ItemInfo.ItemTemplate != template));
		}

		static List<FxProcess> Match(HogProgress progress, List<ItemProgress> set)
		{
			// Clearing first stops a leftover selection from combining with set[0]; each click's
			// fx are then gathered in order.
			Reset(progress, set[0].ItemInfo.ItemTemplate);
			return set.SelectMany(i => Click(progress, i)).ToList();
		}

		static List<ItemProgress> Hint(HogProgress progress)
		{
			// Adds a hint by cheat when none is available, so there is always one to use.
			if (!progress.CanUseHint()) progress.CheatAddHint();
			// Single throws unless the hint produces exactly one flash process; its items are the
			// set the hint points at.
			return progress.UseHint().FxProcessList.OfType<HintFlashFxProcess>().Single().ItemProgressList;
		}

		[Fact]
		public void ALevelIsPlayedByClickingItsItems()
		{
			var state = OpenLevel(Settings());
			var progress = Get<HogProgress>(state, "Progress");
			// With set Two a template's items form a pair, so clicking set[0] and then set[1]
			// matches it.
			var set = Mains(progress).GroupBy(i => i.ItemInfo.ItemTemplate).First().ToList();
			var render = Get<HogGridManager>(state, "GridManager").GetItem(set[0]);
			ClickItem(state, set[0]);
			Assert.True(Get<bool>(render, "Selected"));
			// The glow's material copy is destroyed once the item is no longer selected.
			var glow = Get<MeshRenderer>(Get<Item>(render, "Item"), "MeshRenderer").sharedMaterial;
			ClickItem(state, Mains(progress).First(i => i.ItemInfo.ItemTemplate != set[0].ItemInfo.ItemTemplate));
			// Unity's overloaded == reports a destroyed object as null, which a plain reference
			// check would miss.
			Assert.True(glow == null);
			ClickItem(state, set[0]);
			// MatchCount still equals the 10 groups; after the pair is picked, the counter panel
			// shows 9.
			Assert.Equal(10, progress.MatchCount);
			ClickItem(state, set[1]);
			Frames(5);
			Assert.True(set.All(i => i.Picked));
			// One matched pair scores 100 and adds exactly one score record.
			Assert.Equal(100, progress.Score);
			Assert.Equal("9", GameObject.Find("CounterPanelGui/Text").GetComponent<UnityEngine.UI.Text>().text);
			Assert.Single(Get<System.Collections.IList>(Get<ScoreContainerGui>(state, "ScoreContainerGui"), "ScoreRecordGuiList"));
		}

		[Fact]
		public void StarsGiveAHintThatFlashesAStackableSet()
		{
			var state = OpenLevel(Settings(set: ParamVariant.Three));
			var progress = Get<HogProgress>(state, "Progress");
			// Clicking FillMax stars fills the hint bar once; the asserts expect Count 2 and Fill
			// back at 0.
			var stars = progress.ItemProgressList.Where(i => i.ItemType == ItemType.Star).Take(HintProgress.FillMax).ToList();
			foreach (var star in stars)
			{
				ClickItem(state, star);
			}
			Assert.True(stars.All(s => s.Picked));
			Assert.Equal(2, progress.HintProgress.Count);
			Assert.Equal(0, progress.HintProgress.Fill);
			Press("HintButtonGui");
			Frames(5);
			Assert.Equal(1, progress.HintProgress.Count);
			// With set Three the hint flashes a three-item set, and picking it scores 100.
			Assert.Equal(3, progress.HintItemList.Count);
			Assert.True(progress.HintItemList.All(i => Get<bool>(Get<HogGridManager>(state, "GridManager").GetItem(i), "HintFlash")));
			foreach (var item in progress.HintItemList.ToList())
			{
				ClickItem(state, item);
			}
			Assert.Equal(100, progress.Score);
		}

		[Fact]
		public void ItemsAreDraggedAndTheTimersChangeRestrictionsShuffleAndSpawnBubbles()
		{
			var state = OpenLevel(Settings(restriction: RestrictionHogMode.RestrictionShape, shuffle: ShuffleHogMode.Shuffle, bubble: BubbleHogMode.On));
			var progress = Get<HogProgress>(state, "Progress");
			var shown = progress.RestrictionArray.Select(r => r.ItemTemplate).ToList();
			// A bubbled item whose template is currently allowed, so clicks on it are not refused
			// by the restriction.
			var bubbled = progress.ItemProgressList.First(i => i.Bubble && shown.Contains(i.ItemInfo.ItemTemplate));
			// The first click only pops the bubble; the second click selects the item.
			ClickItem(state, bubbled);
			Assert.False(bubbled.Bubble);
			ClickItem(state, bubbled);
			Assert.True(Get<bool>(Get<HogGridManager>(state, "GridManager").GetItem(bubbled), "Selected"));
			var dragged = Mains(progress).First(i => !i.Bubble);
			// Dragging 100 px moves the item but does not pick it; ClickItem already put it at x
			// 2000 or beyond.
			ClickItem(state, dragged, 100);
			Assert.True(dragged.Position.x > 2000);
			Assert.False(dragged.Picked);

			// Runs 21 * 30 frames so the timers act: the asserts expect five bubbles, the dragged
			// item back between HogLeft and HogRightRestriction, and a new restriction set.
			Frames(21 * 30);
			Assert.Equal(5, progress.ItemProgressList.Count(i => i.Bubble));
			Assert.InRange(dragged.Position.x, HogHelper.HogLeft, HogHelper.HogRightRestriction);
			Assert.NotEqual(shown, progress.RestrictionArray.Select(r => r.ItemTemplate));
		}

		[Fact]
		public void AWonLevelShowsTheWinWindowAndGoesToTheLevelMenu()
		{
			var state = OpenLevel(Settings());
			var progress = Get<HogProgress>(state, "Progress");
			// With Pressed set to "Win", OnCheatGui takes its win path and returns true.
			GUILayout.Pressed = "Win";
			Assert.True(Get<HogController>(state, "Controller").OnCheatGui());
			// TestHelper.Output captures what the 60 frames write, and the analytics event must
			// appear there.
			Assert.Contains("Analytics LevelComplete", TestHelper.Output(() => Frames(60)));
			Assert.Equal(HogProgress.StateType.GameplayCompletedWin, progress.State);
			Assert.True(GameObject.Find("WinWindowPanelGui").activeSelf);
			Assert.True(Game.StateMachineData.ProfileManager.IsSublevelCompleted(Level));
			// Replay restarts the same level, putting the progress back into Gameplay.
			Press("WinWindowPanelGui/ReplayButton");
			Frames(60);
			Assert.Equal(HogProgress.StateType.Gameplay, progress.State);

			// A second win leaves through OK, which leads to the level menu.
			GUILayout.Pressed = "Win";
			Get<HogController>(state, "Controller").OnCheatGui();
			Frames(60);
			Press("WinWindowPanelGui/OkButton");
			Frames(600, () => Get<object>(Game, "State") is LevelMenuState);
			Assert.IsType<LevelMenuState>(Get<object>(Game, "State"));
		}

		[Fact]
		public void ALostLevelShowsTheLoseWindowAndPlaysAgain()
		{
			var state = OpenLevel(Settings());
			var progress = Get<HogProgress>(state, "Progress");
			GUILayout.Pressed = "Lose";
			Get<HogController>(state, "Controller").OnCheatGui();
			Frames(30);
			Assert.Equal(HogProgress.StateType.GameplayCompletedLose, progress.State);
			Assert.True(GameObject.Find("LoseWindowPanelGui").activeSelf);
			Press("LoseWindowPanelGui/OkButton");
			Frames(30);
			Assert.Equal(HogProgress.StateType.Gameplay, progress.State);
			// Playing again leaves more than 170 seconds after 30 frames.
			Assert.True(progress.GetTimeLeft() > 170);
		}

		[Fact]
		public void TheCloseButtonAsksAndSkipsTheLevelOrPlaysOn()
		{
			var state = OpenLevel(Settings());
			var progress = Get<HogProgress>(state, "Progress");
			Press("HogFrame/CloseButton");
			// The close button switches state at once, before any frame runs.
			Assert.Equal(HogProgress.StateType.ShowQuitDialog, progress.State);
			Frames(10);
			Press("DialogueCancelButton");
			Frames(30);
			Assert.Equal(HogProgress.StateType.Gameplay, progress.State);
			Press("HogFrame/CloseButton");
			Frames(10);
			// Confirming logs the skip while Press runs, before any frame passes.
			Assert.Contains("Analytics LevelSkipped", TestHelper.Output(() => Press("DialogueOkButton")));
			Frames(600, () => Get<object>(Game, "State") is LevelMenuState);
			Assert.IsType<LevelMenuState>(Get<object>(Game, "State"));
		}

		[Theory]
		[InlineData(SplitHogMode.Single, ColorHogMode.Single, SizeHogMode.Single, false)]
		[InlineData(SplitHogMode.SplitHorizontal, ColorHogMode.Single, SizeHogMode.Single, true)]
		[InlineData(SplitHogMode.Single, ColorHogMode.PickSame, SizeHogMode.Single, true)]
		[InlineData(SplitHogMode.Single, ColorHogMode.PickDifferent, SizeHogMode.Single, true)]
		[InlineData(SplitHogMode.Single, ColorHogMode.Mixed, SizeHogMode.Single, false)]
		[InlineData(SplitHogMode.Single, ColorHogMode.Single, SizeHogMode.PickSame, true)]
		[InlineData(SplitHogMode.Single, ColorHogMode.Single, SizeHogMode.PickDifferent, true)]
		public void ItemsOfATemplateStackByTheColourSizeAndSplitModes(SplitHogMode split, ColorHogMode color, SizeHogMode size, bool someDoNotStack)
		{
			var progress = Play(Settings(split: split, color: color, size: size, totalRepeat: 2));
			// The expected rule for two items of one template: split halves must differ; size and
			// colour must be equal under PickSame and differ under PickDifferent; Mixed compares
			// only the monochrome colour index. A Single mode never blocks a stack.
			Func<ItemInfo, ItemInfo, bool> stacks = (a, b) =>
				(split == SplitHogMode.Single || a.SplitValue != b.SplitValue) &&
				(size == SizeHogMode.Single || (size == SizeHogMode.PickSame) == (a.SizeValue == b.SizeValue)) &&
				(color == ColorHogMode.Single || (color == ColorHogMode.Mixed
					? a.ItemColorInfo.MonochromeColorIndex == b.ItemColorInfo.MonochromeColorIndex
					: (color == ColorHogMode.PickSame) == (a.ColorValue == b.ColorValue)));
			// Collects which outcomes occurred, so the theory can check whether unmatched pairs
			// appeared.
			var seen = new HashSet<bool>();
			foreach (var group in Mains(progress).GroupBy(i => i.ItemInfo.ItemTemplate).ToList())
			{
				var first = group.First();
				// The Where is evaluated per element, so once a combine picks first, its remaining
				// pairs are skipped.
				foreach (var other in group.Skip(1).Where(o => !first.Picked && !o.Picked))
				{
					Reset(progress, first.ItemInfo.ItemTemplate);
					Click(progress, first);
					// A CombineHogFxProcess among the second click's fx means the pair stacked.
					var matched = Click(progress, other).OfType<CombineHogFxProcess>().Any();
					Assert.Equal(stacks(first.ItemInfo, other.ItemInfo), matched);
					seen.Add(matched);
				}
			}
			Assert.Contains(true, seen);
			// Every mode must stack some pair; only the flagged modes must also leave some pairs
			// apart.
			Assert.Equal(someDoNotStack, seen.Contains(false));
		}

		[Fact]
		public void RestrictionsLimitPicksAndChangeAfterAMatch()
		{
			var progress = Play(Settings(restriction: RestrictionHogMode.RestrictionShape));
			var shown = progress.RestrictionArray.Select(r => r.ItemTemplate).ToList();
			var outside = Mains(progress).First(i => !shown.Contains(i.ItemInfo.ItemTemplate));
			// A click outside the allowed templates yields only a ClickBlockerFxProcess.
			Assert.IsType<ClickBlockerFxProcess>(Assert.Single(Click(progress, outside)));

			var allowed = progress.RestrictionArray.First().ItemTemplate;
			var result = Match(progress, Mains(progress).Where(i => i.ItemInfo.ItemTemplate == allowed).ToList());
			Assert.Single(result.OfType<CombineHogFxProcess>());
			// Matching the allowed template replaces the first restriction.
			Assert.NotEqual(allowed, progress.RestrictionArray.First().ItemTemplate);
		}

		[Fact]
		public void TimedRestrictionChangesRunAgainAfterARestart()
		{
			var progress = Play(Settings(set: ParamVariant.One, restriction: RestrictionHogMode.RestrictionShape, groups: 4));
			Click(progress, Mains(progress).First(i => i.ItemInfo.ItemTemplate == progress.RestrictionArray.First().ItemTemplate));
			// After 20 s ChangeRestriction has nothing to show. Restart must rearm the timer, so
			// that another 20 s makes CheckRestrictionTimer true again.
			progress.OnUpdate(20);
			Assert.Empty(progress.ChangeRestriction().FxProcessList);
			progress.Restart();
			progress.OnUpdate(20);
			Assert.True(progress.CheckRestrictionTimer());
		}

		[Fact]
		public void ASingleVariantHeapSpreadsOverTheField()
		{
			var xs = Mains(Play(Settings(set: ParamVariant.One, position: PositionHogMode.Heap))).Select(i => i.Position.x).ToList();
			// Heap items must span more than half the field width between HogLeft and
			// HogRightNoRestriction.
			Assert.True(xs.Max() - xs.Min() > (HogHelper.HogRightNoRestriction - HogHelper.HogLeft) / 2);
		}

		[Fact]
		public void WasteAndHiddenItemsAppearOrHideAfterPicks()
		{
			var waste = Play(Settings(action: ActionHogMode.Waste));
			var hiddenWaste = waste.ItemProgressList.Where(i => i.ItemType == ItemType.Waste && !i.Visible).ToList();
			Assert.NotEmpty(hiddenWaste);
			// Matching the hinted set reveals exactly one of the hidden waste items.
			var shown = Match(waste, Hint(waste)).OfType<SetVisibleWasteHogFxProcess>().Single();
			Assert.True(shown.Visible && shown.ItemProgress.Visible && hiddenWaste.Contains(shown.ItemProgress));

			var distractor = Play(Settings(action: ActionHogMode.Distractor));
			// With Distractor, a visible waste item hides once the set in its HideAfterItemPicked
			// is matched.
			var visibleWaste = distractor.ItemProgressList.First(i => i.ItemType == ItemType.Waste && i.HideAfterItemPicked != null);
			Assert.True(visibleWaste.Visible);
			Match(distractor, visibleWaste.HideAfterItemPicked);
			Assert.False(visibleWaste.Visible);

			var necessary = Play(Settings(action: ActionHogMode.Necessary));
			// A hidden item whose revealing set is all visible, so Match can pick that set; the
			// hint must not point at the hidden item before then.
			var hidden = necessary.ItemProgressList.First(i => !i.Visible && i.ShowAfterItemPicked != null && i.ShowAfterItemPicked.All(o => o.Visible));
			Assert.DoesNotContain(hidden, Hint(necessary));
			Match(necessary, hidden.ShowAfterItemPicked);
			Assert.True(hidden.Visible);
		}

		[Fact]
		public void BlockersAnswerClicksAndHideAfterTheirSetIsPicked()
		{
			var progress = Play(Settings(blocker: BlockerHogMode.HasBlocker));
			var blocker = progress.ItemProgressList.First(i => i.ItemType == ItemType.Blocker);
			// Clicks on a blocker go through OnClickUndragable and give only a
			// ClickBlockerFxProcess.
			Assert.IsType<ClickBlockerFxProcess>(Assert.Single(progress.OnClickUndragable(blocker).FxProcessList));
			var result = Match(progress, blocker.HideAfterItemPicked);
			Assert.False(blocker.Visible);
			// The blocker's hide appears as a SetVisibleWasteHogFxProcess with Visible false.
			Assert.Contains(result, f => f is SetVisibleWasteHogFxProcess w && w.ItemProgress == blocker && !w.Visible);
		}

		[Fact]
		public void MatchesInQuickSuccessionScoreACombo()
		{
			var progress = Play(Settings(bonus: BonusHogMode.On));
			var time = progress.GetTimeLeft();
			Match(progress, Hint(progress));
			Assert.Equal(100, progress.Score);
			// A second match right after the first scores 200 more (300 in total) and adds 10
			// seconds to the time left.
			Assert.Single(Match(progress, Hint(progress)).OfType<CombineHogFxProcess>());
			Assert.Equal(300, progress.Score);
			Assert.Equal(time + 10, progress.GetTimeLeft());

			// Advancing by the queue record's lifetime expires both queued matches, each removed
			// with one HideQueueItemFxProcess; with the queue empty, the next match scores a plain
			// 100.
			progress.OnUpdate(ItemQueueRecord.LifeTime);
			Assert.IsType<HideQueueItemFxProcess>(Assert.Single(progress.RemoveItemFromQueue().FxProcessList));
			Assert.IsType<HideQueueItemFxProcess>(Assert.Single(progress.RemoveItemFromQueue().FxProcessList));
			Assert.False(progress.NeedRemoveItemFromQueue());
			Match(progress, Hint(progress));
			Assert.Equal(400, progress.Score);
		}

		[Theory]
		[InlineData(Mode.OneHeap)]
		[InlineData(Mode.SeveralHeap)]
		[InlineData(Mode.BananaMode)]
		[InlineData(Mode.ColorMonochromePair)]
		public void AGeneratedLevelOfEachModeIsWonByHintsAlone(Mode mode)
		{
			// Generates level 12-3 with both mode slots set to the mode under test.
			var settings = StartSettingsGeneratorHelper.Generate(new StartSettingsGeneratorHelper.ModeStruct { LevelIndex = new Index2<LevelSet>(12, 3), Mode1 = mode, Mode2 = mode });
			var progress = Play(settings);
			// Up to 200 rounds of hints; a bubbled item needs an extra first click to pop it.
			for (var i = 0; i < 200 && !progress.IsWin(); i++)
			{
				foreach (var item in Hint(progress))
				{
					if (item.Bubble) Click(progress, item);
					Click(progress, item);
				}
			}
			Assert.True(progress.IsWin());
			// Forcing completion on a won level shows the win window exactly once.
			Assert.Single(progress.ForceGameplayCompleted().FxProcessList.OfType<ShowWinWindowFxProcess>());
		}

		[Fact]
		public void TheDimmingLayerShowsWithTheInstructionAndLoseWindows()
		{
			var state = OpenLevel(Settings());
			// Looked up once and kept, since its activeSelf is checked through both windows.
			var dimming = GameObject.Find("ZtmlPanel");
			Assert.False(dimming.activeSelf);
			Press("HogFrame/InstructionButton");
			Frames(5);
			Assert.True(dimming.activeSelf);
			Press("InstructionWindowPanelGui/OkButton");
			Frames(5);
			Assert.False(dimming.activeSelf);

			GUILayout.Pressed = "Lose";
			Get<HogController>(state, "Controller").OnCheatGui();
			Frames(30);
			Assert.True(dimming.activeSelf);
			Press("LoseWindowPanelGui/OkButton");
			// The lose window's OK hides the dimming layer at once, with no frame run.
			Assert.False(dimming.activeSelf);
		}

		[Fact]
		public void TheHintButtonShowsTheCountAndFillOfItsRefresh()
		{
			var state = OpenLevel(Settings());
			var moveResult = new MoveResult();
			// A refresh with count 5 and fill 2 goes straight to the fx manager, bypassing the
			// progress.
			moveResult.Add(new RefreshHintFxProcess(5, 2));
			Get<HogFxManager>(state, "FxManager").Add(moveResult);
			Frames(30);
			Assert.Equal("5", GameObject.Find("HintButtonGui/CountText").GetComponent<UnityEngine.UI.Text>().text);
			// The fill bar's x scale is fill / FillMax, compared to three decimal places.
			Assert.Equal(2f / HintProgress.FillMax, GameObject.Find("HintButtonGui/FillBar").transform.localScale.x, 3);
		}
	}
}
