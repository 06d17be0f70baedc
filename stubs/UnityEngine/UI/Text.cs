// Part of the Unity engine stand-in: a UI text (nothing is drawn; the player's screen prints it).
namespace UnityEngine.UI
{
	public class Text : Graphic
	{
		public string text { get; set; } = "";
		public bool resizeTextForBestFit { get; set; }
		public int resizeTextMaxSize { get; set; } = 40;
	}
}
