using System;
using GameLogic.Puzzling.Data;

namespace GameLogic.Puzzling
{
	/// <summary>
	/// The FX controller of the puzzle sublevel and the store: shows the characters' dialogue lines.
	/// </summary>
	public class PuzzleFxController : IPuzzleFxController
	{
	}
}
