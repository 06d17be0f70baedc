// Part of the Unity engine stand-in: plays no animation; keeps its speed and the triggers set.
namespace UnityEngine
{
	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1;

		/// <summary>The last trigger set, for the player's screen.</summary>
		public string LastTrigger { get; private set; }

		public void SetTrigger(string name)
		{
			LastTrigger = name;
		}
	}
}
