namespace GameLogic
{
	/// <summary>
	/// The dimming layer behind the level's windows.
	/// </summary>
	public class ShadePanelGui : GameObjectGui
	{
		private ShadePanelGui(UnityEngine.GameObject gameObject) : base(gameObject)
		{
			SetActive(false);
		}

		public static ShadePanelGui Find()
		{
			return new ShadePanelGui(RenderHelper.Find("ZtmlPanel"));
		}
	}
}
