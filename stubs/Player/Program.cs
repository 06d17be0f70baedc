// Stand-in for the Unity player: runs the game's frames from the start class and reads commands on standard input.
using System;
using System.IO;
using UnityEngine;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			var data = "Assets/StreamingAssets";
			var save = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), ".program");
			for (var i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--data") data = args[i + 1];
				else if (args[i] == "--save") save = args[i + 1];
				else
				{
					Console.Error.WriteLine("usage: Player [--data DIR] [--save DIR]");
					return 2;
				}
			}
			Application.streamingAssetsPath = Path.GetFullPath(data);
			Application.dataPath = Path.GetDirectoryName(Application.streamingAssetsPath);
			Application.persistentDataPath = Path.GetFullPath(save);

			// The Unity player builds the first built scene; here only the start object is made by
			// hand.
			new GameObject("Main").AddComponent<GameLogic.Main>();
			var commands = new Commands(Console.Out);
			string line;
			while (!Application.QuitRequested && (line = Console.ReadLine()) != null)
			{
				Console.WriteLine("> " + line);
				if (!commands.Run(line)) break;
			}
			FrameLoop.Quit();
			return 0;
		}
	}
}
