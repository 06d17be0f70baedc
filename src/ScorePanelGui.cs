/*
 * Shows the player's score as a number that counts towards each new value. Set starts a one-second
 * eased move, and OnUpdate advances it and redraws the text only when the whole-number value
 * changes.
 */
using DataBaseLib;
using Utils;

namespace GameLogic
{
	public class ScorePanelGui : GameObjectGui
	{
		readonly ILocalizer Localizer;
		readonly TextGui Text;

		readonly MoveableFloat Score = new MoveableFloat(0f);
		VersionValue<int> ScoreVersion = new VersionValue<int>(0);

		public ScorePanelGui(ILocalizer localizer, UnityEngine.GameObject gameObject)
			: base(gameObject)
		{
			Localizer = localizer;
			Text = new TextGui(GetChild("Text"));
		}

		public static ScorePanelGui Find(ILocalizer localizer)
		{
			var gameObject = RenderHelper.Find("ScorePanelGui");

			return new ScorePanelGui(localizer, gameObject);
		}

		public void OnUpdate(float elapse)
		{
			Score.OnUpdate(elapse);

			// Truncating to int and comparing versions means the localized text is rebuilt once
			// per changed integer, not every frame.
			ScoreVersion.Set((int)Score.Current);
			if(ScoreVersion.Changed)
				RenderHelper.SetTextFit(Text, Localizer.GetLocalizedNumber(ScoreVersion.CurrnetValue), 90);
		}

		public void Set(int score, MoveableProcessType processType)
		{
			Score.MoveToWithConstTime(score, 1f, Helper.Slow, processType);
		}
	}
}
