/*
 * Checks the profile, analytics, cursor and asset bundle services outside any game scene.
 * TestHelper.StartServices builds the services and their profile. AnalyticsLines captures what an
 * action writes and keeps only the lines starting with "Analytics ", so a test can count the
 * events one call reports. The profile tests complete sublevels and then read back opened and
 * completed levels, the leaderboard and the current episode, while the cursor test drives a
 * ButtonGui's pointer events and reads which cursor state is active.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

namespace GameLogic.Tests
{
	public class ServicesTests
	{
		static string[] AnalyticsLines(Action action)
		{
			// Output is split on '\n' only, and events are matched by their prefix.
			return TestHelper.Output(action).Split('\n').Where(l => l.StartsWith("Analytics ")).ToArray();
		}

		[Fact]
		public void CompletingSublevelsKeepsProgressRanksTheLeaderboardAndReportsAnalytics()
		{
			var profileManager = TestHelper.StartServices().ProfileManager;
			var level1 = new Index2<LevelSet>(1, 1);
			var level2 = new Index2<LevelSet>(1, 2);

			var lines = AnalyticsLines(() =>
				profileManager.CompleteSublevel(level1, new ScoreInfo { ItemBonus = 90000, HintBonus = 500, TimeBonus = 300 }, false, 42, false));
			Assert.Contains("LevelComplete", Assert.Single(lines));
			// The total is the sum of the three bonuses: 90000 + 500 + 300 = 90800.
			Assert.Contains("score_total=90800", lines[0]);
			Assert.True(profileManager.IsSublevelCompleted(level1));
			// Completing a sublevel opens only the next one.
			Assert.True(profileManager.IsSublevelOpened(level2));
			Assert.False(profileManager.IsSublevelOpened(new Index2<LevelSet>(1, 3)));

			// The player's best beats every fake profile (at most 19900) and the rest follow best first.
			profileManager.CompleteSublevel(level1, new ScoreInfo { ItemBonus = 10 }, false, 50, false);
			// A lower second score of 10 leaves the best at 90800.
			profileManager.SetLeaderboardLevelIndex(level1);
			var leaderboard = profileManager.GetLeaderboard();
			// The names are compared sorted because only their set matters here; order is checked
			// by value below.
			Assert.Equal(new[] { "You", "Emma", "Liam", "Olivia", "Noah" }.OrderBy(n => n), leaderboard.Select(r => r.Key).OrderBy(n => n));
			Assert.Equal(new System.Collections.Generic.KeyValuePair<string, int>("You", 90800), leaderboard[0]);
			Assert.Equal(leaderboard.Select(r => r.Value).OrderByDescending(v => v), leaderboard.Select(r => r.Value));

			// A skipped sublevel opens the next one but leaves the player off its leaderboard.
			lines = AnalyticsLines(() => profileManager.CompleteSublevel(level2, default(ScoreInfo), true, 7, false));
			// The skip is the only event reported, and it still opens sublevel 3.
			Assert.Contains("LevelSkipped", Assert.Single(lines));
			Assert.True(profileManager.IsSublevelOpened(new Index2<LevelSet>(1, 3)));
			profileManager.SetLeaderboardLevelIndex(level2);
			Assert.DoesNotContain(profileManager.GetLeaderboard(), r => r.Key == "You");

			// The progress is kept for the next session.
			var next = new ProfileManager(null, null, null, null, null, new System.Random());
			Assert.True(next.IsSublevelCompleted(level2));
			Assert.False(next.IsSublevelCompleted(new Index2<LevelSet>(1, 3)));
		}

		[Fact]
		public void CompletingAnEpisodesLastSublevelCompletesTheEpisodeOnceAndMovesOn()
		{
			var stateMachineData = TestHelper.StartServices();
			var profileManager = stateMachineData.ProfileManager;
			// Completes the first six sublevels of episode 1 in order; no arrows show while only
			// episode 1 is reachable.
			foreach (var sublevel in SetInfoHelper.SublevelSet.Take(6))
				profileManager.CompleteSublevel(new Index2<LevelSet>(1, sublevel.Value), new ScoreInfo { ItemBonus = 100 }, false, 10, false);
			Assert.False(GameplayHelper.LevelMenuLeftArrowButtonVisible(profileManager));
			Assert.False(GameplayHelper.LevelMenuRightArrowButtonVisible(profileManager));

			var puzzle = SetInfoHelper.GetLevelIndex(new Index1<EpisodeSet>(1), GameplayHelper.PuzzleIndex);
			// The puzzle completion reports two events, the second being EpisodeComplete for
			// episode 1, and moves the current episode to 2.
			var lines = AnalyticsLines(() => profileManager.CompleteSublevel(puzzle, default(ScoreInfo), false, 0, false));
			Assert.Equal(2, lines.Length);
			Assert.StartsWith("Analytics EpisodeComplete {episode_index=1,", lines[1]);
			Assert.Equal(2, profileManager.CurrentEpisode.Value);
			Assert.True(profileManager.IsSublevelOpened(new Index2<LevelSet>(2, 1)));
			Assert.True(GameplayHelper.LevelMenuLeftArrowButtonVisible(profileManager));

			// Completing the puzzle again reports only the sublevel event, so the episode
			// completes once.
			Assert.Single(AnalyticsLines(() => profileManager.CompleteSublevel(puzzle, default(ScoreInfo), false, 0, false)));
		}

		[Fact]
		public void CursorSwitchesToItsSecondStateOverAButtonAndBack()
		{
			// Points persistent data at a new folder for this test.
			Application.persistentDataPath = TestHelper.NewFolder();
			// Destroys cursor canvases left by earlier tests, so the Find below reaches the one
			// this CursorManager creates.
			foreach (var old in UnityEngine.Object.FindObjectsOfType<Transform>().Where(t => t.name == "CursorCanvas(Clone)"))
				UnityEngine.Object.Destroy(old.gameObject);
			var cursorManager = new CursorManager(new SettingsManager("en"));
			var cursor = GameObject.Find("CursorCanvas(Clone)/Cursor").transform;
			var state1 = cursor.Find("State1").gameObject;
			var state2 = cursor.Find("State2").gameObject;
			var trigger = new ButtonGui(new GameObject("Button")).GameObject.GetComponent<EventTrigger>();

			Input.mousePosition = new Vector3(300, 200, 0);
			cursorManager.OnUpdate(0f);
			Assert.True(state1.activeSelf);
			Assert.False(state2.activeSelf);
			// The cursor follows the mouse position, and the system cursor is hidden.
			Assert.Equal(new Vector3(300, 200, 0), cursor.position);
			Assert.False(Cursor.visible);

			// Entering a button switches to State2 on the next update; leaving it switches back.
			trigger.OnPointerEnter(new PointerEventData());
			cursorManager.OnUpdate(0f);
			Assert.False(state1.activeSelf);
			Assert.True(state2.activeSelf);

			trigger.OnPointerExit(new PointerEventData());
			cursorManager.OnUpdate(0f);
			Assert.True(state1.activeSelf);
			Assert.False(state2.activeSelf);
		}

		[Fact]
		public void AssetBundleManagerFindsAndMissesAssets()
		{
			var assetBundleManager = TestHelper.StartServices().AssetBundleManager;

			// A known atlas name maps to a path under bundles/atlas; an unknown name gives
			// Nothing.
			Assert.Equal("bundles/atlas/atlas_seq_00", assetBundleManager.GetPath(AssetBundleManager.AssetType.Atlas, "atlas_seq_00").Value);
			Assert.True(assetBundleManager.GetPath(AssetBundleManager.AssetType.Atlas, "atlas_seq_99").IsNothing);
		}
	}
}
