/*
 * Displays the remaining match time as minutes and seconds, redrawn only when the whole-second
 * value changes. After a win it stops updating.
 */
using Utils;

namespace GameLogic
{
    public class TimerPanelGui : GameObjectGui
    {
        readonly TextGui Text;
        readonly HogProgress HogProgress;
        int Count;

        VersionValue<int> TotalSeconds = default(VersionValue<int>);

        public TimerPanelGui(HogProgress hogProgress, UnityEngine.GameObject gameObject)
            : base(gameObject)
        {
            HogProgress = hogProgress;
            Text = new TextGui(GetChild("Text"));
        }

        public static TimerPanelGui Find(HogProgress hogProgress)
        {
            var gameObject = RenderHelper.Find("TimerPanelGui");

            return new TimerPanelGui(hogProgress, gameObject);
        }

        public void OnUpdate(float elpapse)
        {
            if (HogProgress.IsWin())
                return;

            // Fractional time is truncated and negatives clamp to 0, so the display never goes
            // below 0:00.
            var total = (int)HogProgress.GetTimeLeft();
            Helper.LimitDown(ref total, 0);

            TotalSeconds.Set(total);
            if (TotalSeconds.Changed)
            {
				var seconds = total % 60;
                var minutes = total / 60;

                // Alerts on every multiple of 30 seconds and on each of the last ten, including 0.
                // For example, 90 and 7 play the alert and turn the text reddish, while 95 uses
                // the normal colour and shows minutes 1 and seconds 35.
                if (total % 30 == 0 || total <= 10)
                {
                    SoundManager.Instance.Play(DataBaseLib.SoundType.GamePlayTimerRedAlert);
                    Text.SetColor(RenderHelper.Color(255, 128, 128, 255));
                }
                else
                    Text.SetColor(RenderHelper.Color(102, 254, 255, 255));

                Text.SetText(string.Format("{0}:{1}", minutes, Helper.Digit2(seconds)));
            }
        }
    }
}
