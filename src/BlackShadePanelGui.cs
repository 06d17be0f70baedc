using Utils;

namespace GameLogic
{
	/// <summary>
	/// The black fade over the whole scene: a new scene starts black and fades in; Show fades it
	/// out again before the StateMachine loads the next scene.
	/// </summary>
	public class BlackShadePanelGui : ImageGui
	{
		private const float FadeTime = 0.3f;

		private float Alpha = 1f;
		private bool Visible;

		private BlackShadePanelGui(UnityEngine.GameObject gameObject) : base(gameObject)
		{
		}

		public static BlackShadePanelGui Find()
		{
			return new BlackShadePanelGui(RenderHelper.Find("BlackZtmlPanel"));
		}

		public void Show()
		{
			Visible = true;
		}

		public bool Showed()
		{
			return Alpha == 1f;
		}

		public void OnUpdate(float elapse)
		{
			Alpha += (Visible ? elapse : -elapse) / FadeTime;
			Helper.LimitDownUp(ref Alpha, 0f, 1f);
			SetColor(new UnityEngine.Color(0f, 0f, 0f, Alpha));
			SetActive(Alpha > 0f);
		}
	}
}
