/*
 * Builds and drives the on-screen side of a round. It looks up the frame, buttons and panels in
 * the scene by name. It creates one restriction box renderer per restriction index and one item
 * renderer per item in the progress data, and ticks all of them from OnUpdate. Public methods fade
 * items in or out, fly them away, bring them in, toggle restriction boxes and stop hint flashes.
 * The constructor builds only the restriction boxes, so Init must run before any item method;
 * calling Init again destroys the old item renderers first. It also acts as the material storage
 * for items and caches materials by atlas name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseLib;
using UnityEngine;
using UnityEngine.Events;
using Utils;
using Random = System.Random;

namespace GameLogic
{
    public class HogGridManager : IMaterialStorage
    {
        #region Private

        private readonly DataBaseLib.ILocalizer Localizer;

        private readonly AssetBundleManager AssetBundleManager;

        /// <summary>
        /// Item renderers in the order of Progress.ItemProgressList at the last Init. FlyAway and
        /// ShowAtStart index into this list, so the indices they take are positions in it.
        /// </summary>
        private readonly List<ItemProgressRender> ItemProgressRenderList = new List<ItemProgressRender>();

        /// <summary>
        /// Shared state read for score, match count, items, hint progress, restriction setup and
        /// level index.
        /// </summary>
        private readonly HogProgress Progress;
        #endregion
        #region Public

        public readonly HogSceneHierarchy SceneHierarchy;
        public readonly ScorePanelGui ScorePanelGui;
        public readonly CounterPanelGui CounterPanelGui;
        public readonly TimerPanelGui TimerPanelGui;
        public readonly HintButtonGui HintButtonGui;
        public readonly PipelineGameobject PipelineGameobject;
        public readonly GameObjectGui HogFrame;
        public readonly GameObjectGui HogFrame2;
        public readonly ImageGui BlueBackground;
        public readonly TooltipAnimButtonGui CloseButton;
        public readonly TooltipAnimButtonGui InstructionButton;

        /// <summary>
        /// Scene objects are found by name. Renaming HogFrame, HogFrame2 or the looked-up children
        /// in the scene breaks construction here.
        /// </summary>
        public HogGridManager(DataBaseLib.ILocalizer localizer, AssetBundleManager assetBundleManager, IStateMachineShowTooltipPanel stateMachine, HogProgress progress, HogSceneHierarchy sceneHierarchy)
        {
            AssetBundleManager = assetBundleManager;
            this.Localizer = localizer;
            this.Progress = progress;
            this.SceneHierarchy = sceneHierarchy;

            HogFrame = new GameObjectGui(RenderHelper.Find("HogFrame"));
            HogFrame2 = new GameObjectGui(RenderHelper.Find("HogFrame2"));
            BlueBackground = new ImageGui(HogFrame2.GetChild("BlueBackground"));
            CloseButton = new TooltipAnimButtonGui(DataBaseLib.LocalizedTextType.HintClose, stateMachine, HogFrame.GetChild("CloseButton"));
            InstructionButton = new TooltipAnimButtonGui(DataBaseLib.LocalizedTextType.HintInstruction, stateMachine, HogFrame.GetChild("InstructionButton"));

            ScorePanelGui = GameLogic.ScorePanelGui.Find(localizer);
            CounterPanelGui = GameLogic.CounterPanelGui.Find();
            TimerPanelGui = GameLogic.TimerPanelGui.Find(Progress);
            HintButtonGui = GameLogic.HintButtonGui.Find(Progress.HintProgress, stateMachine);
            PipelineGameobject = GameLogic.PipelineGameobject.Find();

            GameObject boxContainer = RenderHelper.GetChild(sceneHierarchy.SceneCanvas3.GameObject, "BoxContainer");
            // One renderer per index of SetInfoHelper.RestrictionSet. Each is paired with
            // progress.RestrictionArray at the same index and with a child of BoxContainer named
            // "Box" followed by the index's string form.
            RestrictionRenderArray = new Array1<RestrictionSet, RestrictionProgressRender>(SetInfoHelper.RestrictionSet);

            foreach (Index1<RestrictionSet> i in RestrictionRenderArray.TraverseIndex())
            {
                GameObject restrction = RenderHelper.GetChild(boxContainer, "Box" + i);
                // Boxes draw monochrome only in Monochrome mode and are hidden in NoRestriction
                // mode. They are still created, and OnUpdate still ticks them, in that mode.
                RestrictionRenderArray[i] = new RestrictionProgressRender(progress.RestrictionArray[i], restrction, Progress.StartSettings.RestrictionHogMode == RestrictionHogMode.Monochrome, this);
                RestrictionRenderArray[i].SetVisible(Progress.StartSettings.RestrictionHogMode != RestrictionHogMode.NoRestriction);
            }

            // Needs BlueBackground and Progress, which are both assigned above.
            SetLevelBackground();

            PipelineGameobject.Show();
        }

        /// <summary>
        /// Connects the hint button and the close and instruction buttons to one listener. Both of
        /// those buttons use the same click sound.
        /// </summary>
        public void SetListener(IListener listener)
        {
            HintButtonGui.SetListener(listener);
            CloseButton.SetClickAction(listener.OnCloseButtonClick, SoundType.ButtonBookExit);
            InstructionButton.SetClickAction(listener.OnInstructionButtonClick, SoundType.ButtonBookExit);
        }

        /// <summary>
        /// Resets the visuals to the current progress. Hint, score and counter are set directly.
        /// The old item renderers are destroyed and the list is rebuilt from
        /// Progress.ItemProgressList, so a second call does not duplicate items.
        /// </summary>
        public void Init()
        {
            HintButtonGui.Refresh(MoveableProcessType.Set);
            ScorePanelGui.Set(Progress.Score, MoveableProcessType.Set);
            CounterPanelGui.Set(Progress.MatchCount);

            foreach (ItemProgressRender renderItem in ItemProgressRenderList)
            {
                renderItem.Destroy();
            }
            ItemProgressRenderList.Clear();
            foreach (ItemProgress itemProgress in Progress.ItemProgressList)
            {
                ItemProgressRenderList.Add(new ItemProgressRender(SceneHierarchy, itemProgress, this, Progress.StartSettings));
            }

            // Each box shows the template its restriction progress already holds; in NoRestriction
            // mode the boxes stay hidden.
            if (Progress.StartSettings.RestrictionHogMode != RestrictionHogMode.NoRestriction)
            {
                foreach (RestrictionProgressRender renderRestriction in RestrictionRenderArray)
                {
                    renderRestriction.Show(renderRestriction.RestrictionProgress.ItemTemplate);
                }
            }

            // Every new item starts hidden with the Set process type. ShowAtStart later fades in
            // only those whose progress is visible.
            foreach (ItemProgressRender renderItem in ItemProgressRenderList)
            {
                renderItem.SetVisible(false, 2.0f, MoveableProcessType.Set);
            }
        }

        /// <summary>
        /// Stops each item's pipeline animation before fading it out. This uses the FxProcess
        /// process type, unlike the Set type used in Init.
        /// </summary>
        public void HideAll()
        {
            foreach (ItemProgressRender renderItem in ItemProgressRenderList)
            {
                renderItem.StopPipelineAnimation();
                renderItem.SetVisible(false, 2.0f, MoveableProcessType.FxProcess);
            }
        }

        public int GetCount()
        {
            return ItemProgressRenderList.Count;
        }

        /// <summary>
        /// Snaps the item to its home point, then moves it to three times its progress position
        /// over 4.0 with Square easing, while its bubble bursts and it fades out over 2.0. Scaling
        /// the vector pushes the item away from the origin of HogCenterLinearSpace3: position (100,
        /// 50) gives a target of (300, 150). Depth comes from the layer, so scaling leaves z
        /// unchanged. An index outside the list throws.
        /// </summary>
        public void FlyAway(int index)
        {
            ItemProgressRender renderItem = ItemProgressRenderList[index];

            XVector3<HogCenterLinearSpace3> homePosition = HogHelper.GetItemPosition(renderItem.ItemProgress.Position, renderItem.ItemProgress.Layer);
            XVector3<HogCenterLinearSpace3> awayPosition = HogHelper.GetItemPosition(renderItem.ItemProgress.Position * 3, renderItem.ItemProgress.Layer);
            renderItem.Position = homePosition;
            renderItem.MoveTo(awayPosition, 4.0f, Utils.Helper.Square);
            renderItem.BurstBubble();
            renderItem.SetVisible(false, 2.0f, MoveableProcessType.FxProcess);
        }
        /// <summary>
        /// Reverse of FlyAway: the item starts at twice its position, so (100, 50) starts from
        /// (200, 100), and moves home over 4.0 with Slow easing. Items whose progress is not
        /// visible still move but are not faded in.
        /// </summary>
        public void ShowAtStart(int index)
        {
            ItemProgressRender renderItem = ItemProgressRenderList[index];

            XVector3<HogCenterLinearSpace3> homePosition = HogHelper.GetItemPosition(renderItem.ItemProgress.Position, renderItem.ItemProgress.Layer);
            XVector3<HogCenterLinearSpace3> awayPosition = HogHelper.GetItemPosition(renderItem.ItemProgress.Position * 2, renderItem.ItemProgress.Layer);
            renderItem.Position = awayPosition;
            renderItem.MoveTo(homePosition, 4.0f, Utils.Helper.Slow);

            if (renderItem.ItemProgress.Visible)
            {
                renderItem.SetVisible(true, 4.0f, MoveableProcessType.FxProcess);
            }
        }

        private void SetLevelBackground()
        {
            // The episode index picks one of four backgrounds in turn. Episode 5 gives 5 % 4 = 1,
            // so Helper.Digit2 receives 2 when the sprite name is built.
            int backgroundIndex = SetInfoHelper.GetEpisodeIndex(Progress.StartSettings.LevelIndex).Value % 4;
            
            {
                Sprite sprite = AssetBundleManager.Load<Sprite>(AssetBundleManager.AssetType.BlueBackground, string.Format("00_blue_background_{0}", Helper.Digit2(backgroundIndex + 1)));
                BlueBackground.SetSprite(sprite);
            }            
        }

        /// <summary>
        /// Ticks restriction boxes, then item renderers, then panels and buttons. It enumerates
        /// ItemProgressRenderList directly, so calling Init from inside an item update would modify
        /// the list mid-enumeration and throw.
        /// </summary>
        public void OnUpdate(float elapse)
        {
            foreach (RestrictionProgressRender renderRestriction in RestrictionRenderArray)
            {
                renderRestriction.OnUpdate(elapse);
            }
            
            foreach (ItemProgressRender renderItem in ItemProgressRenderList)
            {
                renderItem.OnUpdate(elapse);
            }
            CounterPanelGui.OnUpdate(elapse);
            TimerPanelGui.OnUpdate(elapse);
            ScorePanelGui.OnUpdate(elapse);
            HintButtonGui.OnUpdate(elapse);
            CloseButton.OnUpdate(elapse);
            InstructionButton.OnUpdate(elapse);
        }


        /// <summary>
        /// Both methods forward to the box at the given index and return the process status that
        /// box reports.
        /// </summary>
        public Utils.IProcessStatus HideRestriction(Index1<RestrictionSet> restrictionIndex)
        {
            return RestrictionRenderArray[restrictionIndex].Hide();
        }

        public Utils.IProcessStatus ShowRestriction(Index1<RestrictionSet> restrictionIndex, ItemTemplate itemTemplate)
        {
            return RestrictionRenderArray[restrictionIndex].Show(itemTemplate);
        }

        /// <summary>
        /// Finds the item renderer that claims go. FirstOrDefault gives null when none matches, and
        /// ToMaybe turns that into Nothing, so an unknown object yields an empty result rather than
        /// an exception.
        /// </summary>
        public Maybe<ItemProgressRender> GetItem(GameObject go)
        {
            return Traverse().FirstOrDefault(i => i.IsItem(go)).ToMaybe();
        }


        /// <summary>
        /// Stops flashing only on items whose template equals the given one; the parameterless
        /// overload below stops it on every item.
        /// </summary>
        public void StopHintFlash(ItemTemplate itemTemplate)
        {
            foreach (ItemProgressRender itemProgressRender in ItemProgressRenderList)
            {
                if (itemProgressRender.ItemProgress.ItemInfo.ItemTemplate == itemTemplate)
                {
                    itemProgressRender.StopHintFlash();
                }
            }
        }

        public void StopHintFlash()
        {
            foreach (ItemProgressRender itemProgressRender in ItemProgressRenderList)
            {
                itemProgressRender.StopHintFlash();
            }
        }

        /// <summary>
        /// Unlike the GameObject overload, this uses First, so an item progress with no renderer
        /// throws InvalidOperationException.
        /// </summary>
        public ItemProgressRender GetItem(ItemProgress itemProgress)
        {
            return Traverse().First(i => i.IsItem(itemProgress));
        }

        /// <summary>
        /// Returns the internal list itself, not a copy, so it reflects later Init rebuilds.
        /// </summary>
        public IEnumerable<ItemProgressRender> Traverse()
        {
            return ItemProgressRenderList;
        }

        /// <summary>
        /// Implementers must also handle the hint button's events, because this interface extends
        /// HintButtonGui.IListener.
        /// </summary>
        public interface IListener : HintButtonGui.IListener
        {
            void OnCloseButtonClick();
            void OnInstructionButtonClick();
        }
        #endregion

        #region Private
        #region RestrictionSet

        private readonly Array1<RestrictionSet, RestrictionProgressRender> RestrictionRenderArray;
        #endregion

        #region Material

        /// <summary>
        /// Filled by GetSharedMaterial and kept for the manager's lifetime; nothing here removes
        /// entries.
        /// </summary>
        private readonly Dictionary<MaterialPair, Material> SharedMaterialDict = new Dictionary<MaterialPair, Material>();




        /// <summary>
        /// Returns the cached material for the key built from atlasName, or creates one. The
        /// template material is instantiated first, so setting _MainTex changes the copy and not
        /// the loaded template. The copy is then stored, so later calls with the same atlas name
        /// get the same instance.
        /// </summary>
        public Material GetSharedMaterial(string atlasName, bool monochrome)
        {
            MaterialPair materialPair = new MaterialPair { AtlasName = atlasName };

            if (SharedMaterialDict.ContainsKey(materialPair))
            {
                return SharedMaterialDict[materialPair];
            }

            Material material = GameObject.Instantiate<Material>(RenderHelper.LoadMaterial("HogGameplay/Object_universal_template"));
            material.SetTexture("_MainTex", AssetBundleManager.Load<Texture>(AssetBundleManager.AssetType.Atlas, atlasName));

            SharedMaterialDict.Add(materialPair, material);

            return material;
        }

        #endregion


        /// <summary>
        /// The star GUI position is taken from the hint button.
        /// </summary>
        public XVector3<GlobalLinearSpace3> GetStarGuiPosition()
        {
            return HintButtonGui.GetHintButtonPosition();
        }

        #endregion
    }
}
