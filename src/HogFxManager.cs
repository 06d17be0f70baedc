/*
 * Turns effect process objects into the renderer objects that play them, and gives those renderers
 * the scene and GUI objects they animate. GetFxProcessRender is the single dispatch point. It
 * tests the concrete type of the incoming FxProcess and wraps it in the matching renderer. Most
 * branches also pass this manager, so the renderer can reach the grid, windows, firework, score
 * and pipeline objects held in the public readonly fields. HogFxProcessRender reads those fields
 * through its protected properties, so they must be set before any renderer is created; the
 * constructor does this. StartFirework forwards straight to the firework manager.
 */
using System;
using DataBaseLib;
using Utils;

namespace GameLogic
{
    public class HogFxManager : FxController, IFireworkFxController
    {
        #region Public

        /// <summary>
        /// Shared references set once in the constructor. Renderers receive this manager rather
        /// than the individual objects. A new dependency therefore needs a field here and a
        /// constructor parameter, and, for HogFxProcessRender subclasses, a matching property
        /// there.
        /// </summary>
        public readonly HogGridManager GridManager;
        public readonly LoseWindowPanelGui LoseWindowPanelGui;
        public readonly WinWindowPanelGui WinWindowPanelGui;
        public readonly FireworkManager FireworkManager;
        public readonly ShadePanelGui ShadePanelGui;
        public readonly InstructionWindowPanelGui InstructionWindowPanelGui;
        public readonly ScoreContainerGui ScoreContainerGui;
        public readonly PipelineController PipelineController;

        /// <summary>
        /// Only stores the references and validates nothing. A null argument is kept as is and only
        /// shows up when a renderer reads that field.
        /// </summary>
        public HogFxManager(
            HogGridManager gridManager,
            LoseWindowPanelGui loseWindowPanelGui,
            WinWindowPanelGui winWindowPanelGui,
            FireworkManager fireworkManager,
            ShadePanelGui shadePanelGui,
            InstructionWindowPanelGui instructionWindowPanelGui,
            ScoreContainerGui scoreContainerGui,
            PipelineController pipelineController
            )
        {
            this.GridManager = gridManager;
            LoseWindowPanelGui = loseWindowPanelGui;
            WinWindowPanelGui = winWindowPanelGui;
            this.FireworkManager = fireworkManager;
            this.ShadePanelGui = shadePanelGui;
            this.InstructionWindowPanelGui = instructionWindowPanelGui;
            this.ScoreContainerGui = scoreContainerGui;
            this.PipelineController = pipelineController;
        }


        /// <summary>
        /// Tries the process types in order with is, then downcasts with as. The first matching
        /// branch wins, so if one process class derives from another listed class, branch order
        /// decides which renderer it gets. Example: a HintFlashFxProcess fails the first ten tests
        /// and returns a HintFlashFxProcessRender built with this manager.
        /// </summary>
        public override FxProcessRender GetFxProcessRender(FxProcess fxProcess)
        {
            if (fxProcess is TimeoutFxProcess)
            {
                // The timeout renderer is the one branch built without this manager; it takes only
                // the process.
                return new TimeoutFxProcessRender(fxProcess as TimeoutFxProcess);
            }
            else if (fxProcess is HideQueueItemFxProcess)
            {
                return new HideQueueItemFxProcessRender(this, fxProcess as HideQueueItemFxProcess);
            }
            else if (fxProcess is SetCounterHogFxProcess)
            {
                return new SetCounterHogFxProcessRender(this, fxProcess as SetCounterHogFxProcess);
            }
            else if (fxProcess is SetScoreHogFxProcess)
            {
                return new SetScoreHogFxProcessRender(this, fxProcess as SetScoreHogFxProcess);
            }
            else if (fxProcess is SelectHogFxProcess)
            {
                return new SelectHogFxProcessRender(this, fxProcess as SelectHogFxProcess);
            }
            else if (fxProcess is CombineHogFxProcess)
            {
                return new CombineHogFxProcessRender(this, fxProcess as CombineHogFxProcess);
            }
            else if (fxProcess is PickHogFxProcess)
            {
                return new PickHogFxProcessRender(this, fxProcess as PickHogFxProcess);
            }
            else if (fxProcess is HideRestrictionHogFxProcess)
            {
                return new HideRestrictionHogFxProcessRender(this, fxProcess as HideRestrictionHogFxProcess);
            }
            else if (fxProcess is ShowRestrictionHogFxProcess)
            {
                return new ShowRestrictionHogFxProcessRender(this, fxProcess as ShowRestrictionHogFxProcess);
            }
            else if (fxProcess is SetVisibleWasteHogFxProcess)
            {
                return new SetVisibleWasteHogFxProcessRender(this, fxProcess as SetVisibleWasteHogFxProcess);
            }
            else if (fxProcess is HintFlashFxProcess)
            {
                return new HintFlashFxProcessRender(this, fxProcess as HintFlashFxProcess);
            }
            else if (fxProcess is RefreshHintFxProcess)
            {
                return new RefreshHintFxProcessRender(this, fxProcess as RefreshHintFxProcess);
            }
            else if (fxProcess is PickStarFxProcess)
            {
                return new PickStarFxProcessRender(this, fxProcess as PickStarFxProcess);
            }
            else if (fxProcess is HideStarFxProcess)
            {
                return new HideStarFxProcessRender(this, fxProcess as HideStarFxProcess);
            }
            else if (fxProcess is ShowLoseWindowFxProcess)
            {
                return new ShowLoseWindowFxProcessRender(this, fxProcess as ShowLoseWindowFxProcess);
            }
            else if (fxProcess is ShowWinWindowFxProcess)
            {
                return new ShowWinWindowFxProcessRender(this, fxProcess as ShowWinWindowFxProcess);
            }
            else if (fxProcess is HideWinWindowFxProcess)
            {
                return new HideWinWindowFxProcessRender(this, fxProcess as HideWinWindowFxProcess);
            }
            else if (fxProcess is StartFireworkFxProcess)
            {
                return new StartFireworkFxProcessRender(this, fxProcess as StartFireworkFxProcess);
            }
            else if (fxProcess is InitHogFxProcess)
            {
                return new InitHogFxProcessRender(this, fxProcess as InitHogFxProcess);
            }
            else if (fxProcess is HideAllHogFxProcess)
            {
                return new HideAllHogFxProcessRender(this, fxProcess as HideAllHogFxProcess);
            }
            else if (fxProcess is ClickBlockerFxProcess)
            {
                return new ClickBlockerFxProcessRender(this, fxProcess as ClickBlockerFxProcess);
            }
            else if (fxProcess is ShowInstructionFxProcess)
            {
                return new ShowInstructionFxProcessRender(this, fxProcess as ShowInstructionFxProcess);
            }
            else if (fxProcess is HideInstructionFxProcess)
            {
                return new HideInstructionFxProcessRender(this, fxProcess as HideInstructionFxProcess);
            }
            else if (fxProcess is ItemFlyawayFxProcess)
            {
                return new ItemFlyawayFxProcessRender(this, fxProcess as ItemFlyawayFxProcess);
            }
            else if (fxProcess is ShufffleHogFxProcess)
            {
                return new ShufffleHogFxProcessRender(this, fxProcess as ShufffleHogFxProcess);
            }
            else if (fxProcess is BurstBubbleFxProcess)
            {
                return new BurstBubbleFxProcessRender(this, fxProcess as BurstBubbleFxProcess);
            }
            else if (fxProcess is SpawnBubbleFxProcess)
            {
                return new SpawnBubbleFxProcessRender(this, fxProcess as SpawnBubbleFxProcess);
            }
            else
            {
                // Any process type without a branch ends here, with an exception naming its
                // runtime type, so a new FxProcess subclass needs a branch above before it can be
                // played. A null fxProcess fails every is test and then throws
                // NullReferenceException at GetType.
                throw new Exception(string.Format("Unknown fxProcess with type {0}", fxProcess.GetType().Name));
            }    
        }

        public override void Execute(FxProcess fxProcess)
        {
        }

        /// <summary>
        /// Keeps no state here; the firework manager does all the work.
        /// </summary>
        public void StartFirework()
        {
            FireworkManager.Start();
        }
        #endregion
    }
}
