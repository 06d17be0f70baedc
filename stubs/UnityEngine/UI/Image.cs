// Part of the Unity engine stand-in: a UI picture (nothing is drawn; the player's screen prints it).
namespace UnityEngine.UI
{
	public class Image : Graphic
	{
		public Sprite sprite { get; set; }
	}
}
