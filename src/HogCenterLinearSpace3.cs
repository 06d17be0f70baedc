using UnityEngine;

namespace GameLogic
{
	/// <summary>
	/// The local space of the level's centre object, in which item positions are given.
	/// </summary>
	public class HogCenterLinearSpace3
	{
		public HogCenterLinearSpace3(GameObject center)
		{
		}
	}
}
