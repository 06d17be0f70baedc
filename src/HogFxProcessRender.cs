/*
 * Base for effect renderers that, once their main work is done, stay alive for a timed wait before
 * asking to be destroyed. A subclass calls FinishStartWait when its effect completes. From then
 * on, OnUpdateProcess advances the renderer's own wait animator each frame and passes its progress
 * to OnWaitUpdate. When the wait completes, it calls OnWaitEnd and then SetNeedDestroy.
 */
using UnityEngine;
using Utils;

namespace GameLogic
{
    public abstract class HogFxProcessRender<TFxProcess> : FxProcessRender where TFxProcess: FxProcess
    {
        #region Core
        /// <summary>
        /// The process being played, kept with its concrete type so subclasses need no cast.
        /// </summary>
        protected readonly TFxProcess HogFxProcess;
        protected readonly HogFxManager HogFxManager;

        /// <summary>
        /// Timer for the closing wait; in this class only FinishStartWait starts it.
        /// </summary>
        private Utils.SimpleAnimator WaitAnimator = new Utils.SimpleAnimator(1);

        protected HogFxProcessRender(HogFxManager hogFxManager, TFxProcess fxProcess)
            : base(fxProcess)
        {
            HogFxManager = hogFxManager;
            HogFxProcess = fxProcess;
        }

        #endregion

        #region Protected

        /// <summary>
        /// These accessors read through the manager on every call, so they return whatever object
        /// the manager holds. The scene hierarchy is reached through the grid manager.
        /// </summary>
        protected HogSceneHierarchy SceneHierarchy { get { return HogFxManager.GridManager.SceneHierarchy; } }

        protected HogGridManager GridManager { get { return HogFxManager.GridManager; } }

        protected LoseWindowPanelGui LoseWindowPanelGui { get { return HogFxManager.LoseWindowPanelGui; } }

        protected WinWindowPanelGui WinWindowPanelGui { get { return HogFxManager.WinWindowPanelGui; } }

        protected FireworkManager FireworkManager { get { return HogFxManager.FireworkManager; } }

        protected ScoreContainerGui ScoreContainerGui { get { return HogFxManager.ScoreContainerGui; } }

        protected ShadePanelGui ShadePanelGui { get { return HogFxManager.ShadePanelGui; } }

        protected PipelineController PipelineController { get { return HogFxManager.PipelineController; } }


        /// <summary>
        /// The finished check runs both before and after the progress update. A wait that ends on
        /// this frame is handled in the same frame, once: the second check skips a renderer that the
        /// first has already ended.
        /// </summary>
        public override void OnUpdateProcess(float elapse)
        {
            WaitAnimator.OnUpdate(elapse);

            if (WaitAnimator.Finished)
            {
                OnWaitEnd();
                SetNeedDestroy();
            }
            
            if (WaitAnimator.InProgress)
            {
                OnWaitUpdate(elapse, WaitAnimator.Progress);
            }

            if (WaitAnimator.Finished && !NeedDestroy)
            {
                OnWaitEnd();
                SetNeedDestroy();
            }
            
        }

        /// <summary>
        /// Hooks for subclasses, and both do nothing by default. OnWaitUpdate receives the frame
        /// time and the animator progress while the wait runs. OnWaitEnd runs once when the wait
        /// ends.
        /// </summary>
        protected virtual void OnWaitUpdate(float elapse, float progress) { }

        protected virtual void OnWaitEnd() { }
        

        /// <summary>
        /// Calls the inherited Finish first, then starts a wait of the given length. The renderer
        /// then stays alive until the wait finishes and OnUpdateProcess marks it for destruction.
        /// </summary>
        protected void FinishStartWait(float time)
        {
            Finish();
            WaitAnimator.Start(time);
            
        }
        #endregion
    }
}
