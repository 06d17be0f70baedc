using System;
using System.IO;
using System.Linq;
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
		static void Start(bool developers = false)
		{
			var folder = AppContext.BaseDirectory;
			while (!Directory.Exists(Path.Combine(folder, "Assets", "StreamingAssets")))
				folder = Path.GetDirectoryName(folder);
			var temp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "FlowTests-" + Guid.NewGuid().ToString("N"))).FullName;
			var data = Path.Combine(temp, "data");
			foreach (var file in Directory.GetFiles(Path.Combine(folder, "Assets", "StreamingAssets"), "*", SearchOption.AllDirectories))
			{
				var copy = Path.Combine(data, Path.GetRelativePath(Path.Combine(folder, "Assets", "StreamingAssets"), file));
				Directory.CreateDirectory(Path.GetDirectoryName(copy));
				File.Copy(file, copy);
			}
			if (developers) File.WriteAllText(Path.Combine(data, "developers.txt"), "");
			Application.streamingAssetsPath = data;
			Application.persistentDataPath = temp;

			foreach (var main in UnityEngine.Object.FindObjectsOfType<Main>()) UnityEngine.Object.Destroy(main.gameObject);
			SceneManager.LoadScene("test", LoadSceneMode.Single);
			FrameLoop.LastException = null;
			new GameObject("Main").AddComponent<Main>();
			RunUntil("mainMenuState");
		}

		static void RunUntil(string scene)
		{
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
	}
}
