using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine stand-in keeps one scene for the whole process, as Unity does, so tests must not run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace GameLogic.Tests
{
	/// <summary>
	/// Setup the test classes share: the shipped assets, fresh folders, the console and the services.
	/// </summary>
	internal static class TestHelper
	{
		public static readonly string StreamingAssets = FindStreamingAssets();

		static string FindStreamingAssets()
		{
			var folder = AppContext.BaseDirectory;
			while (!Directory.Exists(Path.Combine(folder, "Assets", "StreamingAssets")))
				folder = Path.GetDirectoryName(folder);
			return Path.Combine(folder, "Assets", "StreamingAssets");
		}

		public static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "GameLogic.Tests-" + Guid.NewGuid().ToString("N"))).FullName;
		}

		/// <summary>
		/// Points the engine at the shipped assets and a fresh save folder.
		/// </summary>
		public static void UseShippedAssets()
		{
			Application.dataPath = Path.GetDirectoryName(StreamingAssets);
			Application.streamingAssetsPath = StreamingAssets;
			Application.persistentDataPath = NewFolder();
		}

		/// <summary>
		/// Builds the services as the program does: bundles loaded frame by frame, then the data.
		/// </summary>
		public static StateMachineData StartServices()
		{
			UseShippedAssets();
			var stateMachineData = new StateMachineData();
			stateMachineData.AssetBundleManager.Init();
			while (!stateMachineData.AssetBundleManager.Loaded)
				stateMachineData.OnUpdate(FrameLoop.FrameTime);
			stateMachineData.InitData();
			return stateMachineData;
		}

		/// <summary>
		/// What the action writes to the console.
		/// </summary>
		public static string Output(Action action)
		{
			var console = Console.Out;
			var output = new StringWriter();
			Console.SetOut(output);
			try
			{
				action();
			}
			finally
			{
				Console.SetOut(console);
			}
			return output.ToString();
		}
	}
}
