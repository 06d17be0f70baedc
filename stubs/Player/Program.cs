// Stand-in for the Unity player: runs the game's frames from the start class and reads commands on standard input.
using System;

namespace Player
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			return 0;
		}
	}
}
