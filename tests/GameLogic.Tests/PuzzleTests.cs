/*
 * Runs the puzzle and store scenes through the state machine, starting from the main menu, and
 * reads dialogue text and prize sprites from the scene. StartAtMainMenu loads the test scene and
 * builds a fresh state machine for each test. RunUntil steps frames until the active scene has the
 * wanted name and fails if it never does; its onFrame callback lets a test sample the screen after
 * every frame.
 */
using System;
using System.Collections.Generic;
using GameLogic.Puzzling.Data;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace GameLogic.Tests
{
	public class PuzzleTests
	{
		[Fact]
		public void PuzzleDialogueReachesTheStoreWithTheSublevelCompleted()
		{
			var stateMachine = StartAtMainMenu();
			stateMachine.SetPuzzleState(new PuzzleStartSettings(new Index1<EpisodeSet>(1)));

			// Each line as seen: the text and the side the character stands on (the panel is mirrored for Right).
			var lines = new List<string>();
			RunUntil(stateMachine, "storeState", () =>
			{
				if (SceneManager.GetActiveScene().name != "puzzleState") return;
				// A negative x scale on the character panel means the panel is mirrored, which is
				// read as the right side.
				var line = Text("DialogText") + (GameObject.Find("DialogPersPanelGui").transform.localScale.x < 0 ? " /Right" : " /Left");
				// A line is recorded only when the text is non-empty and differs from the last
				// recorded line, so a line held over many frames is kept once.
				if (Text("DialogText") != "" && (lines.Count == 0 || lines[lines.Count - 1] != line)) lines.Add(line);
			});
			Assert.Equal(new[]
			{
				"Welcome, dear! Help me put this picture together. /Left",
				"A picture? I will find the pieces first! /Right",
				"Then let us start. /Left",
			}, lines);
			// Reaching the store means the episode's puzzle sublevel is already marked completed.
			Assert.True(stateMachine.StateMachineData.ProfileManager.IsSublevelCompleted(SetInfoHelper.GetLevelIndex(new Index1<EpisodeSet>(1), GameplayHelper.PuzzleIndex)));

			// Extra frames run before the prize is checked to be shown, to have a sprite, and to
			// be fully opaque.
			Run(stateMachine, 30);
			var prize = GameObject.Find("puzzle_01").GetComponent<SpriteRenderer>();
			Assert.True(prize.gameObject.activeSelf);
			Assert.NotNull(prize.sprite);
			Assert.Equal(1f, prize.color.a);

			Click("CloseButton");
			RunUntil(stateMachine, "levelMenuState");
		}

		[Fact]
		public void StoreShowsOnlyEarnedPrizesWithItsLineAndGoesBackToTheMainMenu()
		{
			var stateMachine = StartAtMainMenu();
			// Completes episode 2's puzzle with the skip flag set, so only its prize is earned.
			stateMachine.StateMachineData.ProfileManager.CompleteSublevel(SetInfoHelper.GetLevelIndex(new Index1<EpisodeSet>(2), GameplayHelper.PuzzleIndex), default(ScoreInfo), true, 0, false);
			stateMachine.SetStoreState(false);
			RunUntil(stateMachine, "storeState");
			Run(stateMachine, 30);

			// Only the earned prize is active; episode 1's prize is not.
			Assert.True(GameObject.Find("puzzle_02").activeSelf);
			Assert.False(GameObject.Find("puzzle_01").activeSelf);
			Assert.Equal("Here are the pictures you have put together. Well done!", Text("DialogText"));

			Click("CloseButton");
			// Entered through SetStoreState(false), the store's close leads to the main menu.
			RunUntil(stateMachine, "mainMenuState");
		}

		private static StateMachine StartAtMainMenu()
		{
			TestHelper.UseShippedAssets();
			SceneManager.LoadScene("test", LoadSceneMode.Single);
			var stateMachine = new StateMachine();
			stateMachine.InitState();
			RunUntil(stateMachine, "mainMenuState");
			// Two more frames run after the scene switch before the test makes its own calls.
			Run(stateMachine, 2);
			return stateMachine;
		}

		private static void RunUntil(StateMachine stateMachine, string scene, Action onFrame = null)
		{
			// At most 30 * 20 = 600 frames; the loop stops as soon as the active scene has the
			// wanted name, and the assert fails if it never does.
			for (var i = 0; i < 30 * 20 && SceneManager.GetActiveScene().name != scene; i++)
			{
				stateMachine.OnUpdate(FrameLoop.FrameTime);
				onFrame?.Invoke();
			}
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
		}

		private static void Run(StateMachine stateMachine, int frames)
		{
			for (var i = 0; i < frames; i++) stateMachine.OnUpdate(FrameLoop.FrameTime);
		}

		private static string Text(string name)
		{
			// A null text is read as empty.
			return GameObject.Find(name).GetComponent<Text>().text ?? "";
		}

		private static void Click(string name)
		{
			GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
		}

		[Fact]
		public void PuzzleOfALaterEpisodeShowsItsLineBeforeItCompletes()
		{
			var stateMachine = StartAtMainMenu();
			stateMachine.SetPuzzleState(new PuzzleStartSettings(new Index1<EpisodeSet>(2)));
			RunUntil(stateMachine, "puzzleState");
			Run(stateMachine, 2);
			// In a later episode, the puzzle's own line shows within two frames, and the sublevel
			// is not yet completed.
			Assert.Equal("Another picture! Let us put it together.", Text("DialogText"));
			Assert.False(stateMachine.StateMachineData.ProfileManager.IsSublevelCompleted(SetInfoHelper.GetLevelIndex(new Index1<EpisodeSet>(2), GameplayHelper.PuzzleIndex)));
		}

		[Fact]
		public void PuzzleReportsTheWholeSecondsItRan()
		{
			var stateMachine = StartAtMainMenu();
			stateMachine.SetPuzzleState(new PuzzleStartSettings(new Index1<EpisodeSet>(2)));
			// The trailing comma pins the reported time_taken to exactly 1 whole second.
			Assert.Contains("time_taken=1,", TestHelper.Output(() => RunUntil(stateMachine, "storeState")));
		}
	}
}
