/*
 * Runs the game's top-level states and the scene changes between them, one frame at a time. Each
 * Set*State method records a constructor for the next state, the scenes it needs and its button
 * visibility, then starts a phased transition that OnUpdate drives. The transition waits for the
 * current state's black shade panel, loads the scene plus an optional additive one, polls until
 * that scene is active, then builds and enters the new state. Alongside this, it owns at most one
 * dialogue, message and tooltip panel, updating each per frame and destroying it once hidden.
 */
using System;
using GameLogic;
using GameLogic.Puzzling.Data;
using DataBaseLib;
using NetLoggerLib;
using UnityEngine;
using UnityEngine.SceneManagement;
using Utils;

namespace GameLogic
{
    public class StateMachine : IStateMachine, IStateMachineShowDialoguePanel, IStateMachineShowTooltipPanel, IStateMachineSwitcher, IStateMachineLocalization
    {
        public string ErrorLog;
        public StateMachineData StateMachineData;

        /// <summary>
        /// While false, a pending state is never constructed and the current state is not updated.
        /// </summary>
        private bool ExecuteUpdate = true;

        public StateMachine()
        {
            StateMachineData = new StateMachineData();
        }

        /// <summary>
        /// The splash scene hosts both the splash and asset bundle loading states; MainScene and
        /// StoreScene are only ever merged on top of a state's own scene.
        /// </summary>
        private const string SplashScreenScene = "splashScreenState";
        private const string MainScene = "mosaicBackground00";
        private const string StoreScene = "mosaicBackground_prizes";

        /// <summary>
        /// SceneToLoad replaces every open scene and is what WaitingForLoadScene polls for;
        /// SceneToMerge is added on top when not null.
        /// </summary>
        private string SceneToLoad;
        private string SceneToMerge;

        public StateMachinePhase Phase;
        private State State;
        private StateVisibleGui StateVisibleGui;

        /// <summary>
        /// The next state is built only after its scene is active, not at the moment it is
        /// requested.
        /// </summary>
        private delegate State StateConstructor();

        private StateConstructor NextStateConstructor;
        private StateVisibleGui NextStateVisibleGui;

        /// <summary>
        /// Each panel is null when not shown; OnUpdate drops the reference once the panel's object
        /// is gone or it has finished hiding.
        /// </summary>
        private DialoguePanelGui DialoguePanelGui;
        private MessagePanelGui MessagePanelGui;
        private TooltipPanelGui TooltipPanelGui;
        
        /// <summary>
        /// A transition runs ProcessState, WaitingForBlackZtm, NeedLoadScene, WaitingForLoadScene,
        /// NeedConstructAndEnterState and back to ProcessState. InitState starts at
        /// NeedConstructAndEnterState, so the first state loads no scene.
        /// </summary>
        public enum StateMachinePhase
        {
            NotInited,
            NeedConstructAndEnterState,
            ProcessState,
            WaitingForBlackZtm,
            NeedLoadScene, // эта фаза нужна, чтобы можно было показать BlackZtm, без залипания изображения на экране
            WaitingForLoadScene,
        }

        public bool Inited
        {
            get { return Phase != StateMachinePhase.NotInited; }
        }

        public void LoadOtherDataBase()
        {
            StateMachineData.DataBase.LoadOther(
                StateMachineData.ApplicationConfig.DataBasePath,
                StateMachineData.ResourceLoader);
        }

        /// <summary>
        /// Must run once before the first state can exist. SetState cannot be used here because it
        /// acts only in ProcessState. The current StateVisibleGui is still the default, all false,
        /// when this first state is entered.
        /// </summary>
        public void InitState()
        {
            if (Phase != StateMachinePhase.NotInited) throw new Exception("StateMachine already inited");

            StateMachineData.LogMessager.LogFrame(LogMessageType.StateMachine, "Init nextStateConstructor");
            Phase = StateMachinePhase.NeedConstructAndEnterState;

            NextStateConstructor = () => new InitState(StateMachineData, this);
            NextStateVisibleGui = new StateVisibleGui(false, false, false);
        }

        public void SetTestMenuState()
        {
            SetState(
                () => new TestMenuState(StateMachineData, this),
                new StateVisibleGui(false, false, false),
                "testMenuState");
        }

        public void SetMainMenuState(string backgroundScene)
        {
            // On mobile the main menu shows no close button; elsewhere it does.
            if (PlatformHelper.IsMobile())
            {
                SetState(
                    () => new MainMenuState(StateMachineData.AssetBundleManager, StateMachineData, this),
                    new StateVisibleGui(false, false, false),
                    "mainMenuState",
                    backgroundScene);
            }
            else
            {
                SetState(
                    () => new MainMenuState(StateMachineData.AssetBundleManager, StateMachineData, this),
                    new StateVisibleGui(true, false, false),
                    "mainMenuState",
                    backgroundScene);
            }
        }

        public void SetTestLevelMenuState()
        {
            // Arrow visibility is read from the profile when the transition is requested, not when
            // the state is entered.
            SetState(
                () => new TestLevelMenuState(StateMachineData, this),
                new StateVisibleGui(
                    true,
                    GameplayHelper.LevelMenuLeftArrowButtonVisible(StateMachineData.ProfileManager),
                    GameplayHelper.LevelMenuRightArrowButtonVisible(StateMachineData.ProfileManager)),
                "testLevelMenuState");
        }

        public void SetLevelMenuState()
        {
            SetState(
                () => new LevelMenuState(StateMachineData, this),
                new StateVisibleGui(
                    true,
                    GameplayHelper.LevelMenuLeftArrowButtonVisible(StateMachineData.ProfileManager),
                    GameplayHelper.LevelMenuRightArrowButtonVisible(StateMachineData.ProfileManager)),
                "levelMenuState",
                MainScene);
        }

        public void SetSplashScreenState()
        {
            SetState(
                () => new SplashScreenState(StateMachineData, this),
                new StateVisibleGui(false, false, false),
                SplashScreenScene);
        }

        public void SetHogState(HogStartSettings hogStartSettings)
        {
            SetState(
                () => new HogState(hogStartSettings, StateMachineData, this),
                new StateVisibleGui(false, false, false),
                "hogState",
                MainScene);
        }

        public void SetPuzzleState(PuzzleStartSettings puzzleStartSettings)
        {
            SetState(
                () => new PuzzleState(puzzleStartSettings, StateMachineData, this),
                new StateVisibleGui(true, false, false),
                "puzzleState",
                MainScene);
        }

        public void SetStoreState(bool fromPuzzle)
        {
            SetState(
                () => new StoreState(fromPuzzle, StateMachineData, this),
                new StateVisibleGui(true, false, false),
                "storeState",
                StoreScene);
        }

        public void SetAssetBundleLoadingState()
        {
            SetState(
                () => new AssetBundleLoadingState(StateMachineData, this),
                new StateVisibleGui(false, false, false),
                SplashScreenScene);
        }

        /// <summary>
        /// Does nothing unless a state is running, so a request made during a transition or before
        /// the first state is entered is dropped without error. A hide flag is true only for a
        /// button that is visible now and hidden next: a visible close button with a hidden one
        /// next gives needHideCloseButton true, while two hidden ones give false.
        /// </summary>
        private void SetState(StateConstructor nextStateConstructor, StateVisibleGui nextStateVisibleGui, string sceneToLoad, string sceneToMerge = null)
        {
            if (Phase != StateMachinePhase.ProcessState) return;

            StateMachineData.LogMessager.Log(LogMessageType.StateMachine, "SetState with sceneToLoad");

            NextStateConstructor = nextStateConstructor;
            NextStateVisibleGui = nextStateVisibleGui;

            SceneToLoad = sceneToLoad;
            SceneToMerge = sceneToMerge;

            Phase = StateMachinePhase.WaitingForBlackZtm;
            BlackShadePanelGui blackShadePanelGui = State.GetBlackShadePanelGui();
            if (null != blackShadePanelGui) blackShadePanelGui.Show();

            bool needHideCloseButton = StateVisibleGui.CloseButton && !nextStateVisibleGui.CloseButton;
            bool needHideLeftArrow = StateVisibleGui.LeftArrowButton && !nextStateVisibleGui.LeftArrowButton;
            bool needHideRightArrow = StateVisibleGui.RightArrowButton && !nextStateVisibleGui.RightArrowButton;
            State.OnExit(needHideCloseButton, needHideLeftArrow, needHideRightArrow);
        }
        
        /// <summary>
        /// GUI and cheat drawing happen only while a state is running, never in the middle of a
        /// transition.
        /// </summary>
        public void OnGui()
        {
            if (Phase == StateMachinePhase.ProcessState)
            {
                State.OnGui();
                StateMachineData.CheatManager.OnGui(State);
            }
        }

        public void OnUpdate(float elapse)
        {
            StateMachineData.OnUpdate(elapse);

            // Panels are handled before the state, so IsStateFocused already reflects a panel that
            // closed this frame. A panel whose object was destroyed elsewhere, such as by a scene
            // load, is forgotten without calling Destroy.
            if (DialoguePanelGui != null && DialoguePanelGui.DoesNotExist())
            {
                DialoguePanelGui = null;
            }

            if (DialoguePanelGui != null)
            {
                DialoguePanelGui.OnUpdate(elapse);

                if (DialoguePanelGui.Hided())
                {
                    DialoguePanelGui.Destroy();
                    DialoguePanelGui = null;
                }
            }
            
            if (MessagePanelGui != null && MessagePanelGui.DoesNotExist())
            {
                MessagePanelGui = null;
            }

            if (MessagePanelGui != null)
            {
                MessagePanelGui.OnUpdate(elapse);

                if (MessagePanelGui.Hided())
                {
                    MessagePanelGui.Destroy();
                    MessagePanelGui = null;
                }
            }

            if (TooltipPanelGui != null && TooltipPanelGui.DoesNotExist())
            {
                TooltipPanelGui = null;
            }

            if (TooltipPanelGui != null)
            {
                TooltipPanelGui.OnUpdate(elapse);

                if (TooltipPanelGui.Hidden())
                {
                    TooltipPanelGui.Destroy();
                    TooltipPanelGui = null;
                }
            }
    
            if (State != null)
            {
                StateMachineData.LogMessager.LogFrame(LogMessageType.StateMachine, "Unlocked nextStateConstructor", State.Name);
            }

            bool repeat;
            // A handler returns true when it switched to a phase that can act at once, so several
            // phases run in one frame. Once the shade has shown, the scene load is issued in the
            // same update; once the scene is active, the new state is built and entered in the
            // same update. Every chain ends at a handler that returns false.
            do
            {
                switch (Phase)
                {
                    case StateMachinePhase.NeedConstructAndEnterState:
                        repeat = ConstructAndEnterState();
                        break;
                    case StateMachinePhase.ProcessState:
                        repeat = ProcessState(elapse);
                        break;
                    case StateMachinePhase.WaitingForBlackZtm:
                        repeat = WaitingForBlackZtm(elapse);
                        break;
                    case StateMachinePhase.NeedLoadScene:
                        repeat = LoadScene();
                        break;
                    case StateMachinePhase.WaitingForLoadScene:
                        repeat = WaitingForLoadScene();
                        break;
                    default:
                        throw new ImpossibleHappenException();
                }
            } while (repeat);

            // Pairs with FocusManager.OnFrameStart, which StateMachineData.OnUpdate calls at the
            // top of this method.
            StateMachineData.FocusManager.OnFrameEnd();
        }

        /// <summary>
        /// The constructor is cleared before it runs. Button animations compare the previous
        /// visibility with the new one.
        /// </summary>
        private bool ConstructAndEnterState()
        {
            if (!ExecuteUpdate) return false;

            try
            {
                StateMachineData.LogMessager.Log(LogMessageType.StateMachine, "Construct nextStateConstructor");
                var nextStateConstructor = NextStateConstructor;
                var oldStateVisibleGui = StateVisibleGui;

                NextStateConstructor = null;
                State = nextStateConstructor();
                StateVisibleGui = NextStateVisibleGui;

                StateMachineData.LogMessager.Log(LogMessageType.StateMachine, "Enter nextStateConstructor", State.Name);
                // The phase is set before OnEnter, so an exception from OnEnter onward leaves
                // ProcessState in place.
                Phase = StateMachinePhase.ProcessState;

                var closeButtonAnimation = GetButtonAnimation(oldStateVisibleGui.CloseButton,
                    StateVisibleGui.CloseButton);
                var leftArrowButtonAnimation = GetButtonAnimation(oldStateVisibleGui.LeftArrowButton,
                    StateVisibleGui.LeftArrowButton);
                var rightArrowButtonAnimation = GetButtonAnimation(oldStateVisibleGui.RightArrowButton,
                    StateVisibleGui.RightArrowButton);
                
                State.RefreshLocalization();
                State.OnEnter(closeButtonAnimation, leftArrowButtonAnimation, rightArrowButtonAnimation);

                StateMachineData.CursorManager.OnEnter();
                    
                MusicType musicType = State.GetMusicType();
                if (musicType != MusicType.Unknown)
                {
                    StateMachineData.SoundManager.PlayMusic(musicType);
                }

                // A zero-length update updates the state and its shade panel once in the same
                // frame they are entered, before any real elapsed time is passed.
                State.OnUpdate(0);
                
                BlackShadePanelGui blackShadePanelGui = State.GetBlackShadePanelGui();
                if (null != blackShadePanelGui) blackShadePanelGui.OnUpdate(0);
            }
            catch (Exception)
            {
                Debug.LogError("STOP EXECUTION (CONSTRUCTOR)");
                throw;
            }

            return false;
        }

        /// <summary>
        /// A button visible in both states gets ShowInstantly and a newly visible one gets Show.
        /// Any hidden button gets Hide, even if it was already hidden; for example, (false, true)
        /// gives Show.
        /// </summary>
        private static AnimationTriggerType GetButtonAnimation(bool oldVisible, bool newVisible)
        {
            if (newVisible)
            {
                if (oldVisible) return AnimationTriggerType.ShowInstantly;
                return AnimationTriggerType.Show;
            }

            return AnimationTriggerType.Hide;
        }

        private bool ProcessState(float elapse)
        {
            // Throws if this phase was reached with no state built.
            if (State == null) throw new Exception("State == null");

            if (ExecuteUpdate)
            {
                try
                {
                    State.OnUpdate(elapse);
                    
                    BlackShadePanelGui blackShadePanelGui = State.GetBlackShadePanelGui();
                    if (null != blackShadePanelGui) blackShadePanelGui.OnUpdate(elapse);
                }
                catch (Exception)
                {
                    Debug.LogError("STOP EXECUTION");
                    throw;
                }
            }

            return false;
        }

        /// <summary>
        /// SceneManager.LoadScene completes on a later frame, so this polls the active scene's
        /// name. The match is by suffix, so SceneToLoad may be a path with or without .unity:
        /// "Scenes/puzzleState.unity" matches an active scene named "puzzleState".
        /// </summary>
        private bool WaitingForLoadScene()
        {
            if (SceneToLoad.EndsWith(SceneManager.GetActiveScene().name) || SceneToLoad.EndsWith(SceneManager.GetActiveScene().name + ".unity"))
            {
                Phase = StateMachinePhase.NeedConstructAndEnterState;
                return true;
            }

            return false;
        }

        /// <summary>
        /// ProcessState no longer runs during the wait, so the shade panel is advanced here until
        /// Showed reports it fully shown. Without a panel, the wait ends at once.
        /// </summary>
        private bool WaitingForBlackZtm(float elapse)
        {
            BlackShadePanelGui blackShadePanelGui = State.GetBlackShadePanelGui();
            if (null != blackShadePanelGui)
            {
                blackShadePanelGui.OnUpdate(elapse);
            }
            if (null == blackShadePanelGui || blackShadePanelGui.Showed())
            {
                Phase = StateMachinePhase.NeedLoadScene;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Single mode unloads the old scenes, and the merged scene is then added alongside the new
        /// one. Returns false because loading completes on a later frame.
        /// </summary>
        private bool LoadScene()
        {
            if (StateMachineData.Data != null)
            {
                StateMachineData.Data.SoundManager.StopAll();
            }

            SceneManager.LoadScene(SceneToLoad, LoadSceneMode.Single);
            
            if (SceneToMerge != null)
            {
                SceneManager.LoadScene(SceneToMerge, LoadSceneMode.Additive);
            }

            Phase = StateMachinePhase.WaitingForLoadScene;
            return false;
        }

        public void OnDestroy()
        {
        }

        public void OnApplicationQuit()
        {
            if (State != null) State.OnApplicationQuit();
            StateMachineData.LogMessager.OnApplicationQuit();
        }

        public void ExitGame()
        {
            Application.Quit();
        }

        /// <summary>
        /// Only one dialogue panel may exist, so a second call before the first has hidden and been
        /// destroyed throws. The panel goes under "Canvas", or under "MosaicCanvasPref" when no
        /// such object exists.
        /// </summary>
        public void ShowDialoguePanel(string text, Action onOk, Action onCancel)
        {
            if (DialoguePanelGui != null) throw new Exception("DialoguePanelGui already exist");
            
            GameObject canvas = GameObject.Find("Canvas");

            if (canvas == null)
            {
                canvas = GameObject.Find("MosaicCanvasPref");
            }

            DialoguePanelGui = GameLogic.DialoguePanelGui.Create(this, canvas);
            DialoguePanelGui.SetListener(onOk, onCancel);
            DialoguePanelGui.SetText(text);
        }

        public void ShowDialoguePanel(string text, Action onOk)
        {
            ShowDialoguePanel(text, onOk, null);
        }

        /// <summary>
        /// Same single-instance rule and canvas lookup as the dialogue panel; onClose may be null.
        /// </summary>
        public void ShowMessagePanel(string text, MessagePanelGui.PanelSize size, Action onClose)
        {
            if (MessagePanelGui != null) throw new Exception("MessagePanelGui already exist");
            
            GameObject canvas = GameObject.Find("Canvas");

            if (canvas == null)
            {
                canvas = GameObject.Find("MosaicCanvasPref");
            }

            MessagePanelGui = GameLogic.MessagePanelGui.Create(size, canvas);
            MessagePanelGui.SetText(text);
            MessagePanelGui.SetOnCloseAction(onClose);
        }

        public void ShowMessagePanel(string text, MessagePanelGui.PanelSize size)
        {
            ShowMessagePanel(text, size, null);
        }
        
        public void ShowTooltipPanel(LocalizedTextType text, XVector2<RealScreenSpace> position)
        {
            ShowTooltipPanel(StateMachineData.GetLocalizedText(text), position);
        }

        /// <summary>
        /// Unlike the other panels, an existing tooltip is reused and simply shown again with the
        /// new text and position.
        /// </summary>
        public void ShowTooltipPanel(string text, XVector2<RealScreenSpace> position)
        {
            if (TooltipPanelGui == null)
            {
                GameObject canvas = GameObject.Find("Canvas");

                if (canvas == null)
                {
                    canvas = GameObject.Find("MosaicCanvasPref");
                }

                TooltipPanelGui = GameLogic.TooltipPanelGui.Create(canvas);
            }

            TooltipPanelGui.Show(text, position);
        }

        /// <summary>
        /// Hiding is animated; OnUpdate destroys the panel once Hidden reports true.
        /// </summary>
        public void HideTooltipPanel()
        {
            if (TooltipPanelGui != null)
            {
                TooltipPanelGui.Hide();
            }
        }

        /// <summary>
        /// The tooltip never takes focus away from the state; only an open dialogue or message
        /// panel does.
        /// </summary>
        public bool IsStateFocused()
        {
            return DialoguePanelGui == null && MessagePanelGui == null;
        }
        
        /// <summary>
        /// Needs Data and a current state; the state re-reads its texts right after the language
        /// changes.
        /// </summary>
        public void SwitchLanguage(string languageId)
        {
            StateMachineData.Data.SwitchLanguage(languageId);
            State.RefreshLocalization();
        }
    }
}
