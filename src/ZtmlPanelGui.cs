namespace GameLogic
{
	/// <summary>
	/// The dimming layer behind the level's windows.
	/// </summary>
	public class ZtmlPanelGui : GameObjectGui
	{
		private ZtmlPanelGui(UnityEngine.GameObject gameObject) : base(gameObject)
		{
			SetActive(false);
		}

		public static ZtmlPanelGui Find()
		{
			return new ZtmlPanelGui(RenderHelper.Find("ZtmlPanel"));
		}
	}
}
