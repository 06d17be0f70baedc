namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text { get; set; }
		public Color color { get; set; }
		public bool resizeTextForBestFit { get; set; }
		public int resizeTextMaxSize { get; set; }
	}
}
