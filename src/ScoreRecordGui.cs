/*
 * A floating label that shows "+score" and, when the time bonus is positive, a localized bonus
 * line. It slides 200 virtual-screen units along Y over two seconds as OnUpdate is called, and
 * NeedDestroy tells its owner when the time is up.
 */
using System;
using Utils;
using DataBaseLib;

namespace GameLogic
{
	public class ScoreRecordGui : GameObjectGui
	{
		const float Duration = 2f;

		float Time;

		readonly XVector2<VirtualScreenSpace> StartPosition;
		readonly XVector2<VirtualScreenSpace> EndPosition;

		readonly int Score;

		readonly TextGui TextBack1;
		readonly TextGui TextFront1;

		readonly TextGui TextBack2;
		readonly TextGui TextFront2;

		public ScoreRecordGui(int score, int timeBonus, GameObjectGui parent, XVector2<VirtualScreenSpace> startPosition, ILocalizer localizer, UnityEngine.GameObject gameObject)
			: base(gameObject)
		{
			SetParent(parent);
			TextBack1 = new TextGui(GetChild("TextBack1"));
			TextFront1 = new TextGui(TextBack1.GetChild("TextFront1"));
			TextBack2 = new TextGui(GetChild("TextBack2"));
			TextFront2 = new TextGui(TextBack2.GetChild("TextFront2"));

			StartPosition = startPosition;
			EndPosition = startPosition + new XVectorDelta2<VirtualScreenSpace>(0f, 200f);
			SetLocalPosition(startPosition);

			// Each line has a back and a front text object, and both get the same string.
			var text = string.Format("+{0}", score);
			TextBack1.SetText(text);
			TextFront1.SetText(text);

			// A bonus of zero or below hides the second line entirely.
			if (timeBonus > 0)
			{
				var text2 = localizer.GetLocalizedText(LocalizedTextType.HogInfo_ScorePanelTime).Replace("{time}", timeBonus.ToString());
				TextBack2.SetText(text2);
				TextFront2.SetText(text2);
			}
			else
			{
				TextBack2.SetActive(false);
				TextFront2.SetActive(false);
			}
		}
		
		public void OnUpdate(float elapse)
		{
			Time += elapse;
			// Time / Duration is the progress ratio; for example, one second in gives 0.5. X stays
			// fixed at the start value.
			SetLocalPosition(new XVector2<VirtualScreenSpace>(StartPosition.X, Helper.Interpolate(Time / Duration, StartPosition.Y, EndPosition.Y)));
		}

		public bool NeedDestroy()
		{
			return Time > Duration;
		}
	}
}
