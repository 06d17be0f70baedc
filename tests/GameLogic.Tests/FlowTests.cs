using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

namespace GameLogic.Tests
{
	/// <summary>
	/// The game's flow from Main, on a copy of the streaming assets and a fresh save folder.
	/// </summary>
	public class FlowTests
	{
		/// <summary>
		/// Copying the assets lets developers.txt be added without touching the shipped folder. As
		/// DeveloperToolsNeedDevelopersTxt shows, the file's presence alone switches on the F-key
		/// tools.
		/// </summary>
		static void Start(bool developers = false)
		{
			var temp = TestHelper.NewFolder();
			var data = Path.Combine(temp, "data");
			foreach (var file in Directory.GetFiles(TestHelper.StreamingAssets, "*", SearchOption.AllDirectories))
			{
				var copy = Path.Combine(data, Path.GetRelativePath(TestHelper.StreamingAssets, file));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			if (developers) File.WriteAllText(Path.Combine(data, "developers.txt"), "");
			Application.streamingAssetsPath = data;
			Application.persistentDataPath = temp;

			// Any Main left by an earlier Start in the same process is destroyed, so only the new
			// one drives the frames.
			foreach (var main in UnityEngine.Object.FindObjectsOfType<Main>()) UnityEngine.Object.Destroy(main.gameObject);
			SceneManager.LoadScene("test", LoadSceneMode.Single);
			// Clearing this stops an exception recorded by an earlier test from failing the first
			// Frames call here.
			FrameLoop.LastException = null;
			new GameObject("Main").AddComponent<Main>();
			RunUntil("splashScreenState");
			RunUntil("mainMenuState");
		}

		static void RunUntil(string scene)
		{
			// The scene gets at most 30 * 10 = 300 frames to become active. The assert then
			// reports the scene actually reached. The 15 further frames run before the test looks
			// at the new scene.
			for (var i = 0; i < 30 * 10 && SceneManager.GetActiveScene().name != scene; i++) Frames(1);
			Assert.Equal(scene, SceneManager.GetActiveScene().name);
			Frames(15);
		}

		static void Frames(int count)
		{
			for (var i = 0; i < count; i++)
			{
				FrameLoop.Frame();
				Assert.Null(FrameLoop.LastException);
			}
		}

		static void Click(string name)
		{
			// onClick is invoked directly, so no pointer or raycast is involved. The 15 frames
			// afterwards let the game react before the next step.
			GameObject.Find(name).GetComponent<Button>().onClick.Invoke();
			Frames(15);
		}

		static string Text(string name)
		{
			return GameObject.Find(name).transform.Find("Text").GetComponent<Text>().text;
		}

		[Fact]
		public void StartGoesThroughSplashAndLoadingToTheMainMenu()
		{
			Start();
			Assert.Equal("Play", Text("PlayButton"));
		}

		[Fact]
		public void MainMenuLeadsThroughTheLevelMenuToALevelAndBack()
		{
			Start();
			Click("PlayButton");
			RunUntil("levelMenuState");
			Assert.Equal("1.1", Text("Sublevel1"));
			Assert.False(GameObject.Find("LeftArrowButton").activeSelf);
			// On a fresh save folder, clicking level 1.2 leaves the level menu open while 1.1
			// starts the level.
			Click("Sublevel2");
			Assert.Equal("levelMenuState", SceneManager.GetActiveScene().name);
			Click("Sublevel1");
			RunUntil("hogState");

			// In a level the settings window has a way back to the main menu.
			Click("SettingsButton");
			Click("MainMenuButton");
			RunUntil("mainMenuState");
		}

		[Fact]
		public void CloseButtonAsksBeforeItQuits()
		{
			Start();
			Click("CloseButton");
			Assert.Equal("Quit the game?", Text("DialoguePanel(Clone)"));
			Click("DialogueCancelButton");
			Assert.False(Application.QuitRequested);

			// A second dialogue opens only once the first is hidden and destroyed.
			Click("CloseButton");
			// Asserting the cancel result first and then a second OK proves a dialogue can be
			// opened again after the first is closed.
			Click("DialogueOkButton");
			Assert.True(Application.QuitRequested);
		}

		[Fact]
		public void SettingsSwitchTheLanguageOfTheShownTextsAndTheCursor()
		{
			Start();
			Click("SettingsButton");
			Assert.True(GameObject.Find("SettingsWindow").activeSelf);
			Click("Flag_fr");
			Assert.Equal("Jouer", Text("PlayButton"));
			Assert.Equal("Curseur du jeu", Text("CustomCursorButton"));
			Assert.True(GameObject.Find("Flag_fr").transform.Find("Selected").gameObject.activeSelf);
			Assert.False(GameObject.Find("Flag_en").transform.Find("Selected").gameObject.activeSelf);

			var systemCursor = Cursor.visible;
			Click("CustomCursorButton");
			Assert.NotEqual(systemCursor, Cursor.visible);
		}

		/// <summary>
		/// Holds the keys for one frame and releases them on the next, so each call is a single
		/// press and release.
		/// </summary>
		static void Key(params KeyCode[] keys)
		{
			Input.Hold(keys, new int[0]);
			Frames(1);
			Input.Hold(new KeyCode[0], new int[0]);
			Frames(1);
		}

		static int Screenshots()
		{
			// Screenshots are written to the working directory, so they are counted there before
			// and after F5.
			return Directory.GetFiles(Directory.GetCurrentDirectory(), "screenshot_*.png").Length;
		}

		[Fact]
		public void DeveloperToolsNeedDevelopersTxt()
		{
			Start();
			var screenshots = Screenshots();
			Key(KeyCode.F1);
			Key(KeyCode.F3);
			Key(KeyCode.F5);
			// Without developers.txt, F1 and F3 draw no GUI and F5 saves no screenshot.
			Assert.Empty(GUILayout.Drawn);
			Assert.Equal(screenshots, Screenshots());

			Start(developers: true);
			Key(KeyCode.F1);
			Assert.Contains("button: Test menu", GUILayout.Drawn);
			Key(KeyCode.F3);
			Assert.Contains(GUILayout.Drawn, line => line.StartsWith("label: Fps: "));
			Key(KeyCode.F5);
			Assert.Equal(screenshots + 1, Screenshots());
			// Deletes the screenshots so the working directory's count is back to its earlier
			// value for the next run.
			foreach (var file in Directory.GetFiles(Directory.GetCurrentDirectory(), "screenshot_*.png")) File.Delete(file);

			// Setting GUILayout.Pressed to a button's label chooses the test GUI button to press,
			// and RunUntil then steps frames until the state's scene is active.
			GUILayout.Pressed = "Test menu";
			RunUntil("testMenuState");
			Assert.Contains("button: Load other database", GUILayout.Drawn);

			// The test level menu opens any level, of any episode, locked or not.
			GUILayout.Pressed = "Levels";
			RunUntil("testLevelMenuState");
			GUILayout.Pressed = "Next episode";
			Frames(30);
			Assert.Contains("label: Episode 2", GUILayout.Drawn);
			GUILayout.Pressed = "2.3";
			RunUntil("hogState");
		}

		[Fact]
		public void AClickWhileAQuestionOrAMessageIsOpenIsIgnored()
		{
			// This test has no assert of its own: it passes when the repeated CloseButton clicks
			// and the repeated "Load other database" presses leave no exception on any frame.
			Start(developers: true);
			Click("CloseButton");
			Click("CloseButton");
			Key(KeyCode.F1);
			GUILayout.Pressed = "Test menu";
			RunUntil("testMenuState");
			GUILayout.Pressed = "Load other database";
			Frames(1);
			GUILayout.Pressed = "Load other database";
			Frames(1);
		}

		[Fact]
		public void MainMenuStoreButtonOpensTheStore()
		{
			Start();
			Click("StoreButton");
			RunUntil("storeState");
		}
	}
}
