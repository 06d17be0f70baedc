/*
 * Win dialog that counts the player's score up from zero and shows a local leaderboard. Find
 * builds it from the scene and leaves it inactive, and SetListener wires the OK and replay buttons
 * to a listener. Show resets the displayed score, stores the target and starts a one-second wait.
 * OnUpdate, called every frame, starts a two-second eased count-up with a sound once that wait
 * reports finished.
 */
using DataBaseLib;
using Utils;

namespace GameLogic
{
    public class WinWindowPanelGui : WindowPanelGui
    {
        public interface IListener
        {
            void OnWinPanelReplayButtonClick();
            void OnWinPanelOkButtonClick();
        }

        readonly WinWindowPanelGui.IListener Listener;
        readonly ILocalizer Localizer;
        readonly TextGui ScoreText;
        readonly GameObjectGui CaptionFrame;
        readonly TextGui Caption;
        readonly AnimButtonGui OkButton;
        readonly AnimButtonGui ReplayButton;
        readonly LeaderboardContainerGui LeaderboardContainerGui;

        readonly SimpleAnimator MoneyWait = new SimpleAnimator(1f);
        int Score;
        readonly MoveableFloat ScoreMoveable = new MoveableFloat(0f);

        /// <summary>
        /// Private, so instances come only from Find, which locates the scene object by name.
        /// </summary>
        WinWindowPanelGui(ProfileManager profileManager, ILocalizer localizer, UnityEngine.GameObject gameObject)
            : base(gameObject)
        {
            Localizer = localizer;
            OkButton = new AnimButtonGui(GetChild("OkButton"));
            ScoreText = new TextGui(GetChild("ScoreText"));
            CaptionFrame = new GameObjectGui(GetChild("CaptionFrame"));
            Caption = new TextGui(CaptionFrame.GetChild("Caption"));
            ReplayButton =  new AnimButtonGui(GetChild("ReplayButton"));
            LeaderboardContainerGui = new LeaderboardContainerGui(localizer, profileManager, GetChild("LeaderboardContainerGui"));

            SetActive(false);
        }

        public void RefreshLocalization()
        {
			Caption.SetText(Localizer.GetLocalizedText(LocalizedTextType.HogInfo_WinPanelLevelCaption));
       }

        public static WinWindowPanelGui Find(ProfileManager profileManager, ILocalizer localizer)
        {
            var gameObject = RenderHelper.Find("WinWindowPanelGui");

            return new WinWindowPanelGui(profileManager, localizer, gameObject);
        }

        /// <summary>
        /// The buttons report clicks only after this call binds them to the listener's methods.
        /// </summary>
        public void SetListener(WinWindowPanelGui.IListener listener)
        {
            OkButton.SetClickAction(listener.OnWinPanelOkButtonClick, DataBaseLib.SoundType.UIButtonClick);
            ReplayButton.SetClickAction(listener.OnWinPanelReplayButtonClick, DataBaseLib.SoundType.UIButtonClick);
        }

        public override void OnUpdate(float elapse)
        {
            base.OnUpdate(elapse);

            OkButton.OnUpdate(elapse);
            ScoreMoveable.OnUpdate(elapse);
            ReplayButton.OnUpdate(elapse);

            MoneyWait.OnUpdate(elapse);
            // The text is rewritten every frame from the animated value, truncated to int.
            ScoreText.SetText(Localizer.GetLocalizedNumber((int)ScoreMoveable.Current));
            // The count-up to Score starts only after MoneyWait finishes, so the number stays at 0
            // for the first second after Show.
            if (MoneyWait.Finished)
            {
                SoundManager.Instance.Play(DataBaseLib.SoundType.WinPanel_ScoreFall);
                ScoreMoveable.MoveToWithConstTime(Score, 2f, Helper.Slow, MoveableProcessType.Reset);
            }
        }

        public void Show(int score)
        {
            SetVisible(true);
            // Zeroing the display before starting the wait means a repeat Show counts up from 0
            // again, not from the previous score.
            ScoreMoveable.Set(0f);
            Score = score;
            LeaderboardContainerGui.RefreshRecordList(LeaderboardWindowPanelGui.StateType.Local);
            MoneyWait.Start();
        }

        public void Hide()
        {
            SetVisible(false);
        }
    }
}
