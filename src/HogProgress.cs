/*
 * Runs one session of a hidden-object matching game: it builds a field of items, answers clicks by
 * growing a selection until it forms a complete set, and reports every visible change as a
 * MoveResult of effect processes for the presentation layer to play. Init generates main groups,
 * waste, stars, hidden dependencies, bubbles, restrictions and blockers in a fixed order. Gameplay
 * then mutates the shared ItemProgressList, SelectedItemList, ItemQueue and timers. OnUpdate
 * advances time only in the Gameplay state, and the timed and queue actions throw unless their
 * Check or Need method holds, so callers poll those first. ForceGameplayCompleted closes the
 * session once IsWin or IsLose holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DataBaseLib;
using UnityEngine;
using Utils;

namespace GameLogic
{
    public class HogProgress
    {
        /// <summary>
        /// Session states. Only Gameplay lets OnUpdate advance time and lets OnClick, SetPosition
        /// and the timer checks act, so entering any other state pauses the match.
        /// </summary>
        public enum StateType
        {
            Gameplay,
            GameplayCompletedWin,
            GameplayCompletedLose,
            ShowSettings,
            ShowQuitDialog,
            ShowInstruction,
            ShowLose,
            ShowWin,
            ShowAchievement,
            Finished
        }

        /// <summary>
        /// Every item on the field. After Shuffle an item's index equals its Layer, so walking the
        /// list backwards visits the highest layers first; blockers are appended later with even
        /// higher layers.
        /// </summary>
        public readonly List<ItemProgress> ItemProgressList = new List<ItemProgress>();
        /// <summary>
        /// Items gathered toward the current set. SelectAlse adds only items stackable with every
        /// present one, and Select replaces the whole list with a single item, so the list never
        /// mixes templates after a stacking step.
        /// </summary>
        private readonly List<ItemProgress> SelectedItemList = new List<ItemProgress>();
        /// <summary>
        /// One record per completed match, oldest first. Its length sets the bonus level of the
        /// next match, and records leave only from the front through RemoveItemFromQueue.
        /// </summary>
        public readonly Queue<ItemQueueRecord> ItemQueue = new Queue<ItemQueueRecord>();
        /// <summary>
        /// Items already shown by a hint; TrySelectHintItem skips them until SelectHintItem finds
        /// nothing and clears the set.
        /// </summary>
        public readonly HashSet<ItemProgress> HintItemList = new HashSet<ItemProgress>();
        private readonly ItemDatabase ItemDatabase;
        private readonly IStateMachineSwitcher StateMachine;
        private readonly IHogProfileManager HogProfileManager;
        private readonly System.Random Random;
        public readonly HogStartSettings StartSettings;
        /// <summary>
        /// One slot per restriction position; each slot holds the item template currently allowed
        /// there, or null when no template was available to fill it.
        /// </summary>
        public readonly Array1<RestrictionSet, RestrictionProgress> RestrictionArray;
        private float RestrictionTimer;
        /// <summary>
        /// Cleared when ChangeRestriction finds no replacement template, which stops timed changes
        /// until the next Init.
        /// </summary>
        private bool RestrictionTimerEnable = true;
        private bool RestrictionEnable;
        public readonly HintProgress HintProgress;
        /// <summary>
        /// Matches still needed to win; IsWin holds once it reaches zero or less.
        /// </summary>
        public int MatchCount;
        public int Score;
        /// <summary>
        /// Counts down during Gameplay and is never clamped, so it goes negative; IsLose relies on
        /// that.
        /// </summary>
        private float MatchTimeLeft;
        private float MatchTimeTaken;
        private float ShuffleTimer;
        private bool ShuffleTimerEnable;
        private float BubbleTimer;
        private bool BubbleTimerEnable;
        /// <summary>
        /// Hints spent this session, reported to analytics on win, lose and skip.
        /// </summary>
        private int HintUsed;

        public StateType State;

        /// <summary>
        /// Only creates the long-lived helpers; the field itself is built later when Start, Restart
        /// or the lose-panel handler calls Init. The Random is unseeded, so each session gets its
        /// own layout.
        /// </summary>
        public HogProgress(HogStartSettings startSettings, ItemDatabase itemDatabase,
            IHogProfileManager hogProfileManager, IStateMachineSwitcher stateMachine)
        {
            ItemDatabase = itemDatabase;
            HogProfileManager = hogProfileManager;
            StateMachine = stateMachine;
            HintProgress = new HintProgress();
            Random = new System.Random();
            RestrictionArray = new Array1<RestrictionSet, RestrictionProgress>(SetInfoHelper.RestrictionSet);
            // Each slot gets its own RestrictionProgress, so InitRestriction and SelectMatch can
            // assign ItemTemplate on any slot directly.
            foreach (var index in RestrictionArray.TraverseIndex())
            {
                RestrictionArray[index] = new RestrictionProgress();
            }

            StartSettings = startSettings;
        }

        /// <summary>
        /// Builds a fresh field and then overrides the Gameplay state that Init sets with
        /// ShowInstruction, so no time passes until HideInstruction returns to Gameplay.
        /// </summary>
        public MoveResult Start()
        {
            Init();
            var moveResult = new MoveResult();

            moveResult.Add(new InitHogFxProcess());
            moveResult.Add(new ShowInstructionFxProcess());

            State = StateType.ShowInstruction;

            return moveResult;
        }

        /// <summary>
        /// Resets every counter and list, then builds the field. The order matters: hidden
        /// dependencies and stars must exist before Shuffle assigns layers, bubbles and
        /// restrictions pick items from the highest layers down, and blockers come after Shuffle so
        /// their layers stay above all other items.
        /// </summary>
        private void Init()
        {
            MatchTimeLeft = StartSettings.MatchTimeS;
            MatchTimeTaken = 0;
            Score = 0;
            State = StateType.Gameplay;
            HintProgress.Count = 1;
            HintProgress.Fill = 0;
            HintUsed = 0;
            SelectedItemList.Clear();
            ItemQueue.Clear();
            ItemProgressList.Clear();
            // Restrictions are active in every restriction mode except Off, whereas timed bubbles
            // below run only when the bubble mode is exactly On.
            RestrictionEnable = StartSettings.RestrictionHogMode != RestrictionHogMode.Off;
            RestrictionTimerEnable = true;
            RestrictionTimer = 0;
            ShuffleTimer = 0;
            BubbleTimer = 0;
            ShuffleTimerEnable = StartSettings.ShuffleHogMode != ShuffleHogMode.Off;
            BubbleTimerEnable = StartSettings.BubbleHogMode == BubbleHogMode.On;
            HintItemList.Clear();

            var collection = ItemDatabase.GetItemTemplateCollection(StartSettings);

            var itemColorInfoGenerator = new ItemColorInfoGenerator(StartSettings.ColorHogMode, Random);

            // Maps each main template to its group of items; AddItem fills it, and
            // HideNecessaryItem and GenerateBlocker read whole groups from it.
            var dict = new Dictionary<ItemTemplate, List<ItemProgress>>();
            GenerateMainObject(collection, dict, itemColorInfoGenerator);

            InitMatchCount();
            HideNecessaryItem(dict);

            GenerateStar(ItemDatabase.StarItemTemplate, itemColorInfoGenerator);

            Shuffle();

            GenerateStartBubble();

            InitRestriction();

            GenerateBlocker(collection, dict, itemColorInfoGenerator);
        }

        /// <summary>
        /// Both branches stop at 120 items or more. With single-item sets exactly ItemGroupCount
        /// groups are made and the remainder filled with always-visible waste; otherwise whole
        /// groups are added until the count reaches 120, so the last group can push it past 120.
        /// </summary>
        private void GenerateMainObject(ItemTemplateCollection collection, Dictionary<ItemTemplate, List<ItemProgress>> dict, ItemColorInfoGenerator itemColorInfoGenerator)
        {
            if (StartSettings.SetHogMode == ParamVariant.One)
            {
                foreach (var _ in Helper.Traverse(StartSettings.ItemGroupCount))
                {
                    AddItem(collection, dict, itemColorInfoGenerator, true);
                }

                while (ItemProgressList.Count < 120)
                {
                    GenerateWasteObject(collection, itemColorInfoGenerator, null, true, false);
                }
            }
            else
            {
                while (ItemProgressList.Count < 120)
                {
                    AddItem(collection, dict, itemColorInfoGenerator, false);
                }
            }
        }

        /// <summary>
        /// Caps the required matches by the sets the main items can form. Example: 90 main items
        /// with sets of three allow 30 matches, so an ItemGroupCount of 40 is lowered to 30 and a
        /// warning is logged.
        /// </summary>
        private void InitMatchCount()
        {
            MatchCount = StartSettings.ItemGroupCount;
            var itemsCount = ItemProgressList.Count(i => i.ItemType == ItemType.Main);
            var maxSet = itemsCount/GetCount(StartSettings.SetHogMode);
            if (MatchCount > maxSet)
            {
                Debug.LogWarning(@"MatchCount > maxSet");
            }
            Helper.LimitUp(ref MatchCount, maxSet);
        }

        /// <summary>
        /// Groups list indices by texture name and permutes items only among the slots that texture
        /// already occupies, so which texture sits at which index stays fixed while individual
        /// items trade places. The last pass writes each index into Layer.
        /// </summary>
        private void Shuffle()
        {
            var dict = new Dictionary<string, List<int>>();
            foreach (var pair in ItemProgressList.TraverseWithIndex())
            {
                var itemProgress = pair.Object;
                var key = itemProgress.ItemInfo.ItemTemplate.TextureName;
                if (!dict.ContainsKey(key))
                {
                    dict.Add(key, new List<int>());
                }
                dict[key].Add(pair.Index);
            }

            foreach (var pair in dict)
            {
                var list = pair.Value
                    .Select(index => ItemProgressList[index])
                    .ToList();
                list.Shuffle(Random);

                // Pairs each original slot index with one shuffled item; both sequences have the
                // same length, so every slot of the texture is refilled exactly once.
                foreach (var cortege in pair.Value.Zip(list))
                {
                    ItemProgressList[cortege.First] = cortege.Second;
                }
            }

            foreach (var pair in ItemProgressList.TraverseWithIndex())
            {
                pair.Object.Layer = pair.Index;
            }
        }

        /// <summary>
        /// Marks up to five items as bubbles, taking the first candidates met from the end of the
        /// list, which are the highest layers; zipping with Traverse(5) caps the count, and fewer
        /// candidates simply give fewer bubbles.
        /// </summary>
        private void GenerateStartBubble()
        {
            if (StartSettings.BubbleHogMode != BubbleHogMode.On)
            {
                return;
            }

            var count = 5;
            foreach (var cortege in Helper.Traverse(count).Zip(ItemProgressList.TraverceBack().Where(CanBeBubbled)))
            {
                cortege.Second.Bubble = true;
            }
        }

        /// <summary>
        /// Places up to ten blockers. Only groups whose items are all visible are candidates, and
        /// each blocker is tied to one such group through HideAfterItemPicked, so CheckWasteItem
        /// hides it once that group is fully picked. Generation stops as soon as no position can be
        /// found.
        /// </summary>
        private void GenerateBlocker(ItemTemplateCollection itemTemplateCollection, Dictionary<ItemTemplate, List<ItemProgress>> dict, ItemColorInfoGenerator itemColorInfoGenerator)
        {
            if (StartSettings.BlockerHogMode == BlockerHogMode.Off)
            {
                return;
            }

            var unblocked = dict
                .Select(pair => new Cortege2<ItemTemplate, List<ItemProgress>>(pair.Key, pair.Value))
                .Where(p => p.Second.All(i => i.Visible))
                .ToList();
            unblocked.Reverse();

            var blockers = new List<ItemProgress>();

            foreach (var _ in Helper.Traverse(10))
            {
                var maybePosition = GenerateBlockerPosition(unblocked, blockers);
                if (maybePosition.IsNothing)
                {
                    return;
                }
                // Groups with any item within 200 units of the new blocker are dropped from the
                // candidates for good. GenerateBlockerPosition only returns a position that leaves
                // at least one group, so unblocked[0] exists.
                unblocked = FilterBlocked(unblocked, maybePosition.Value).ToList();

                var blockedList = unblocked[0].Second;
                unblocked.RemoveAt(0);

                var itemTemplate = itemTemplateCollection.GetBlocker();

                var itemColorInfo = itemColorInfoGenerator.Get(ParamValueVariant.SinglePosition1);
                var itemInfo = new ItemInfo(itemTemplate, ParamValueVariant.SinglePosition1, ParamValueVariant.SinglePosition1,
                    ParamValueVariant.SinglePosition1, ParamValueVariant.SinglePosition1, itemColorInfo);
                // Layer takes the current list size, placing the blocker above every shuffled item
                // and above earlier blockers.
                var itemProgress = new ItemProgress(itemInfo, ItemType.Blocker, ItemProgressList.Count, this)
                {
                    Position = maybePosition.Value,
                    Scale = RenderHelper.FloatToScale(300f),
                    Rotation = GetRandomRotation(Random, StartSettings.RotationHogMode),
                    Visible = true,
                    Layer = ItemProgressList.Count,
                    HideAfterItemPicked = blockedList,
                };

                ItemProgressList.Add(itemProgress);
                blockers.Add(itemProgress);
            }
        }

        /// <summary>
        /// Tries up to 20 random positions. A position is accepted when it is at least 200 units
        /// from every blocker placed so far and leaves at least one candidate group with no item
        /// within 200 units; if every try fails, Nothing is returned.
        /// </summary>
        private Maybe<Vector3> GenerateBlockerPosition(List<Cortege2<ItemTemplate, List<ItemProgress>>> unblockedList, List<ItemProgress> blockerList)
        {
            foreach (var _ in Helper.Traverse(20))
            {
                var setParam = GetRandom(StartSettings.SetHogMode, true);
                var position = GetRandomPosition(Random, StartSettings.PositionHogMode, StartSettings.RestrictionHogMode, setParam);
                if (blockerList.All(b => !IsBlocking(b, position)))
                {
                    var unblocked = FilterBlocked(unblockedList, position);
                    if (unblocked.Any())
                    {
                        return position.ToJust();
                    }
                }
            }
            return Maybe<Vector3>.Nothing();
        }

        /// <summary>
        /// Clears all slots, then fills them in order with distinct templates of pickable main
        /// items met from the highest layer down. With fewer distinct templates than slots the
        /// remaining slots stay null.
        /// </summary>
        private void InitRestriction()
        {
            foreach (var restriction in RestrictionArray)
            {
                restriction.ItemTemplate = null;
            }

            var zip = RestrictionArray.Zip(ItemProgressList
                .TraverceBack()
                .Where(IsPickableMain)
                .GetUnique(i => i.ItemInfo.ItemTemplate));
            foreach (var pair in zip)
            {
                pair.First.ItemTemplate = pair.Second.ItemInfo.ItemTemplate;
            }
        }

        private IEnumerable<Cortege2<ItemTemplate, List<ItemProgress>>> FilterBlocked(IEnumerable<Cortege2<ItemTemplate, List<ItemProgress>>> list, Vector3 position)
        {
            return list.Where(pair => pair.Second.All(i => !IsBlocking(i, position)));
        }

        /// <summary>
        /// Measures only the x and y distance; z is zeroed so depth does not count. Example: items
        /// at (0,0) and (120,160) are exactly 200 apart, which is not below 200, so they do not
        /// block each other.
        /// </summary>
        private bool IsBlocking(ItemProgress itemProgress, Vector3 position)
        {
            var diff = itemProgress.Position - position;
            diff.z = 0;
            return diff.magnitude < 200f;
        }

        /// <summary>
        /// Runs only in Necessary mode. It makes 30 attempts, each hiding one visible item of a
        /// random group and making it reappear once every item of another group is picked.
        /// </summary>
        private void HideNecessaryItem(Dictionary<ItemTemplate, List<ItemProgress>> dict)
        {
            if (StartSettings.ActionHogMode != ActionHogMode.Necessary)
            {
                return;
            }

            var list = dict.Select(pair => pair.Value).ToList();
            list.Shuffle(Random);

            const int iterationCount = 30;
            foreach (var _ in Helper.Traverse(iterationCount))
            {
                // appear lies in 0..Count-2 and disappear strictly above it, so an item only waits
                // on a group later in the shuffled list. Example with four groups: appear 1 gives
                // disappear 2 or 3. The last group is never chosen to lose an item, so every chain
                // of waits ends at a fully visible group.
                var appear = Random.Next(list.Count - 1);
                var disappear = Random.Next(appear + 1, list.Count);

                var visibleList = list[appear].Where(itemProgress => itemProgress.Visible).ToList();
                // A group whose items are all hidden already is skipped, so some of the 30
                // attempts may change nothing.
                if (visibleList.Any())
                {
                    var vanishing = visibleList.PeekRandom(Random);
                    vanishing.Visible = false;
                    vanishing.ShowAfterItemPicked = list[disappear];

                    // Hidden items also get a bubble in every bubble mode other than Off.
                    if (StartSettings.BubbleHogMode != BubbleHogMode.Off)
                    {
                        vanishing.Bubble = true;
                    }
                }
            }
        }

        /// <summary>
        /// Inserts up to 30 stars counting down from just below the end of the list, three slots
        /// apart. Example with 120 items: indices 119, 116, down to 32; each later insert at a
        /// lower index pushes earlier stars up by one. Inserts whose index would fall below zero
        /// are skipped, which happens when fewer than 88 items exist.
        /// </summary>
        private void GenerateStar(ItemTemplate starItemTemplate, ItemColorInfoGenerator itemColorInfoGenerator)
        {
            var listCountAfterGenerate = ItemProgressList.Count;
            for (var index = 0; index < 30; ++index)
            {
                var newItemProgress = GetStarItemProgress(starItemTemplate, itemColorInfoGenerator);
                var insertIndex = listCountAfterGenerate - index*3 - 1;
                if (insertIndex >= 0)
                {
                    ItemProgressList.Insert(insertIndex, newItemProgress);
                }
            }
        }

        /// <summary>
        /// Builds a visible star with a random set value and fixed other parameters; the Layer set
        /// here is replaced when Shuffle runs afterwards.
        /// </summary>
        private ItemProgress GetStarItemProgress(ItemTemplate starItemTemplate, ItemColorInfoGenerator itemColorInfoGenerator)
        {
            var setParam = GetRandom(StartSettings.SetHogMode, true);

            var itemInfo = new ItemInfo(starItemTemplate, setParam, ParamValueVariant.SinglePosition1,
                ParamValueVariant.SinglePosition1, ParamValueVariant.SinglePosition1,
                itemColorInfoGenerator.Get(ParamValueVariant.SinglePosition1));
            var newItemProgress = new ItemProgress(itemInfo, ItemType.Star, ItemProgressList.Count, this)
            {
                Position = GetRandomPosition(Random, StartSettings.PositionHogMode, StartSettings.RestrictionHogMode, setParam),
                Scale = RenderHelper.FloatToScale(200f),
                Rotation = GetRandomRotation(Random, StartSettings.RotationHogMode),
                Visible = true,
                Layer = ItemProgressList.Count
            };
            return newItemProgress;
        }

        /// <summary>
        /// Creates one main group from a template chosen by the collection and, in Waste or
        /// Distractor mode, one waste item beside it. In Waste mode that item starts hidden and
        /// CheckWasteItem reveals it after some match; in Distractor mode it starts visible and
        /// hides once every item of this group is picked.
        /// </summary>
        private void AddItem(ItemTemplateCollection itemTemplateCollection, Dictionary<ItemTemplate, List<ItemProgress>> dict, ItemColorInfoGenerator itemColorInfoGenerator, bool bananaMode)
        {
            var list = new List<ItemProgress>();
            var itemTemplate = bananaMode ? itemTemplateCollection.GetBananaModeItem() : itemTemplateCollection.GetItem();
            // The new group replaces any earlier group stored under the same template key.
            dict[itemTemplate] = list;
            GenerateMainObject(itemTemplate, list, itemColorInfoGenerator);

            if (StartSettings.ActionHogMode == ActionHogMode.Waste || StartSettings.ActionHogMode == ActionHogMode.Distractor)
            {
                var bananaModeWaste = false;
                var showAfterPick = false;
                List<ItemProgress> hideAfterItemPicked = null;

                if (StartSettings.ActionHogMode == ActionHogMode.Waste)
                {
                    bananaModeWaste = false;
                    showAfterPick = true;
                    hideAfterItemPicked = null;
                }
                if (StartSettings.ActionHogMode == ActionHogMode.Distractor)
                {
                    bananaModeWaste = true;
                    showAfterPick = false;
                    hideAfterItemPicked = list;
                }
                GenerateWasteObject(itemTemplateCollection, itemColorInfoGenerator, hideAfterItemPicked, bananaModeWaste, showAfterPick);
            }
        }

        /// <summary>
        /// Emits TotalRepeat rounds of the parameter combinations yielded by
        /// TraverseSplitColorSize, each becoming a visible main item with its own random position
        /// and rotation. The color generator is cleared at the start of every group. Layer is left
        /// for Shuffle to assign.
        /// </summary>
        private void GenerateMainObject(ItemTemplate itemTemplate, List<ItemProgress> list, ItemColorInfoGenerator itemColorInfoGenerator)
        {
            itemColorInfoGenerator.Clear();
            foreach (var _ in Helper.Traverse(StartSettings.TotalRepeat))
            {
                foreach (var cortege in StartSettingsHelper.TraverseSplitColorSize(StartSettings.SetHogMode, StartSettings.SplitHogMode,
                    StartSettings.ColorHogMode, StartSettings.SameColorRepeat, StartSettings.SizeHogMode, StartSettings.SameSizeRepeat))
                {
                    var setParamValue = cortege.First;
                    var splitParamValue = cortege.Second;
                    var colorParamValue = cortege.Third;
                    var sizeParamValue = cortege.Fourth;
                    var index = cortege.Fifth;

                    var itemColorInfo = itemColorInfoGenerator.Get(index, colorParamValue);
                    var itemInfo = new ItemInfo(itemTemplate, setParamValue, sizeParamValue, colorParamValue, splitParamValue, itemColorInfo);
                    var itemProgress = new ItemProgress(itemInfo, ItemType.Main, ItemProgressList.Count, this)
                    {
                        Position = GetRandomPosition(Random, StartSettings.PositionHogMode, StartSettings.RestrictionHogMode, setParamValue),
                        Scale = RenderHelper.FloatToScale(300f),
                        Rotation = GetRandomRotation(Random, StartSettings.RotationHogMode),
                        Visible = true
                    };
                    list.Add(itemProgress);

                    ItemProgressList.Add(itemProgress);
                }
            }
        }

        /// <summary>
        /// Creates one waste item. Each parameter is randomized only when its mode makes it matter;
        /// otherwise GetRandom returns SinglePosition1. The item gets a bubble only when bubbles
        /// are On and it starts hidden.
        /// </summary>
        private void GenerateWasteObject(ItemTemplateCollection itemTemplateCollection, ItemColorInfoGenerator itemColorInfoGenerator, List<ItemProgress> hideAfterItemPicked, bool visible, bool showAfterPick)
        {
            var itemTemplate = itemTemplateCollection.GetItem();
            foreach (var _ in Helper.Traverse(1))
            {
                var setParam = GetRandom(StartSettings.SetHogMode, true);
                var sizeParam = GetRandom(StartSettings.SetHogMode, StartSettings.SizeHogMode == SizeHogMode.Semi || StartSettings.SizeHogMode == SizeHogMode.On);
                var colorParam = GetRandom(StartSettings.SetHogMode, StartSettings.ColorHogMode == ColorHogMode.MonochromeDifferent || StartSettings.ColorHogMode == ColorHogMode.Monochrome || StartSettings.ColorHogMode == ColorHogMode.MonochromeRandom);
                var splitParam = GetRandom(StartSettings.SetHogMode, StartSettings.SplitHogMode == SplitHogMode.Rarely || StartSettings.SplitHogMode == SplitHogMode.Rarely2);

                var itemColorInfo = itemColorInfoGenerator.Get(colorParam);
                var itemInfo = new ItemInfo(itemTemplate, setParam, sizeParam, colorParam, splitParam, itemColorInfo);
                var itemProgress = new ItemProgress(itemInfo, ItemType.Waste, ItemProgressList.Count, this)
                {
                    Position = GetRandomPosition(Random, StartSettings.PositionHogMode, StartSettings.RestrictionHogMode, setParam),
                    Scale = RenderHelper.FloatToScale(300f),
                    Rotation = GetRandomRotation(Random, StartSettings.RotationHogMode),
                    Bubble = StartSettings.BubbleHogMode == BubbleHogMode.On && !visible
                };
                ItemProgressList.Add(itemProgress);

                itemProgress.Visible = visible;
                itemProgress.ShowAfterPick = showAfterPick;
                itemProgress.HideAfterItemPicked = hideAfterItemPicked;
            }
        }

        /// <summary>
        /// For a set of n items returns one of n consecutive enum values: Two gives 2 or 3, Three
        /// gives 4 to 6, Four gives 7 to 10. One, or any call with different false, gives
        /// SinglePosition1.
        /// </summary>
        private ParamValueVariant GetRandom(ParamVariant paramVariant, bool different)
        {
            if (!different)
            {
                return ParamValueVariant.SinglePosition1;
            }

            switch (paramVariant)
            {
                case ParamVariant.One:
                    return ParamValueVariant.SinglePosition1;
                case ParamVariant.Two:
                    return (ParamValueVariant) Random.Next(2, 4);
                case ParamVariant.Three:
                    return (ParamValueVariant) Random.Next(4, 7);
                case ParamVariant.Four:
                    return (ParamValueVariant) Random.Next(7, 11);
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Advances the match clock, all feature timers and every queue record, but only in
        /// Gameplay, so dialogs, the instruction and the end states freeze them.
        /// </summary>
        public void OnUpdate(float elapse)
        {
            if (State == StateType.Gameplay)
            {
                MatchTimeLeft -= elapse;
                MatchTimeTaken += elapse;
                RestrictionTimer += elapse;
                ShuffleTimer += elapse;
                BubbleTimer += elapse;

                foreach (var itemQueueRecord in ItemQueue)
                {
                    itemQueueRecord.OnUpdate(elapse);
                }
            }
        }

        /// <summary>
        /// Becomes true once RestrictionTimer reaches the configured seconds; ChangeRestriction and
        /// every match reset that timer.
        /// </summary>
        public bool CheckRestrictionTimer()
        {
            return RestrictionEnable && RestrictionTimerEnable && RestrictionTimer >= StartSettings.RestrictionTimerS && State == StateType.Gameplay;
        }

        /// <summary>
        /// Shuffles are due every 10 seconds of Gameplay time while the shuffle mode is not Off.
        /// </summary>
        public bool CheckShuffleTimer()
        {
            return ShuffleTimerEnable && ShuffleTimer >= 10f && State == StateType.Gameplay;
        }

        /// <summary>
        /// Timed bubbles are due after 8 seconds of Gameplay time, and only when the bubble mode is
        /// On.
        /// </summary>
        public bool CheckBubbleTimer()
        {
            return BubbleTimerEnable && BubbleTimer >= 8f && State == StateType.Gameplay;
        }

        /// <summary>
        /// Throws unless CheckShuffleTimer holds. Gives every item except blockers, including
        /// picked and hidden ones, a new random position while keeping its layer, and passes the
        /// depth-adjusted targets to the shuffle effect.
        /// </summary>
        public MoveResult MakeShuffle()
        {
            if (!CheckShuffleTimer())
            {
                throw new Exception();
            }
            ShuffleTimer = 0;

            var moveResult = new MoveResult();

            var targetMap = new Dictionary<ItemProgress, XVector3<HogCenterLinearSpace3>>();
            foreach (var itemProgress in ItemProgressList)
            {
                if (itemProgress.ItemType == ItemType.Blocker)
                {
                    continue;
                }
                var position = GetRandomPosition(Random, StartSettings.PositionHogMode, StartSettings.RestrictionHogMode, itemProgress.ItemInfo.SetParamValue);
                itemProgress.Position = position;
                targetMap.Add(itemProgress, HogHelper.GetItemPosition(position, itemProgress.Layer));
            }
            moveResult.Add(new ShufffleHogFxProcess(targetMap));
            return moveResult;
        }

        /// <summary>
        /// Throws unless CheckRestrictionTimer holds. Replaces the template of one random slot
        /// whose template no selected item uses, so the current selection stays valid. The timer
        /// resets either way; if no new template exists, timed changes are switched off and an
        /// empty result is returned.
        /// </summary>
        public MoveResult ChangeRestriction()
        {
            if (!CheckRestrictionTimer())
            {
                throw new Exception();
            }
            RestrictionTimer = 0;

            var index = GetRestictionToChange().GetRandom(Random);
            var prevRestriction = RestrictionArray[index].ItemTemplate;

            var maybeNewRestriction = GetNewRestrictionItemId();

            if (maybeNewRestriction.IsNothing)
            {
                RestrictionTimerEnable = false;
                return new MoveResult();
            }

            var moveResult = new MoveResult();
            if (SelectedItemList.Any() && SelectedItemList.First().ItemInfo.ItemTemplate == prevRestriction)
            {
                foreach (var itemProgress in SelectedItemList)
                {
                    moveResult.Add(new SelectHogFxProcess(itemProgress, false));
                }
                SelectedItemList.Clear();
            }

            var newRestriction = maybeNewRestriction.Value;
            RestrictionArray[index].ItemTemplate = newRestriction;

            // visibility animation

            var hide = moveResult.Add(new HideRestrictionHogFxProcess(index, prevRestriction));
            var show = moveResult.Add(new ShowRestrictionHogFxProcess(index, newRestriction));
            // The new template appears only after the old one has finished hiding in the same
            // slot.
            show.StartAfter(hide);

            return moveResult;
        }

        private List<Index1<RestrictionSet>> GetRestictionToChange()
        {
            return RestrictionArray
                .TraverseIndex()
                .Where(i => !SelectedItemList.Any(o => o.ItemInfo.ItemTemplate == RestrictionArray[i].ItemTemplate))
                .ToList();
        }

        /// <summary>
        /// Collects up to ten distinct templates of pickable main items, highest layer first,
        /// skipping templates already in any slot, and picks one at random, so new restrictions
        /// favor items near the top. A null slot adds null to the excluded set, which no real
        /// template equals.
        /// </summary>
        private Maybe<ItemTemplate> GetNewRestrictionItemId()
        {
            var imposibleItemIdList = RestrictionArray.Select(r => r.ItemTemplate).ToHashSet();

            var list = ItemProgressList
                .TraverceBack()
                .Select(itemProgress => new {itemProgress, itemId = itemProgress.ItemInfo.ItemTemplate})
                .Where(a => IsPickableMain(a.itemProgress) && !imposibleItemIdList.Contains(a.itemId))
                .Select(a => a.itemId)
                .GetUnique()
                .GetFirst(10)
                .ToList();

            if (!list.Any())
            {
                return Maybe<ItemTemplate>.Nothing();
            }

            return list.GetRandom(Random).ToJust();
        }

        /// <summary>
        /// Returns a whole-degree angle from 0 to 359, or 0 when rotation is off.
        /// </summary>
        private static int GetRandomRotation(System.Random random, RotationHogMode rotationHogMode)
        {
            return rotationHogMode == RotationHogMode.Off ? 0 : random.Next(360);
        }

        private Vector3 GetRandomPosition(System.Random random, PositionHogMode positionHogMode, RestrictionHogMode restrictionHogMode, ParamValueVariant setParam)
        {
            switch (positionHogMode)
            {
                case PositionHogMode.Broad:
                    // Broad placement covers the whole field; the right edge depends on the
                    // restriction mode, which leaves room for the restriction panel.
                    return new Vector3(Helper.Interpolate((float) random.NextDouble(), HogHelper.HogLeft, HogHelper.GetHogRight(restrictionHogMode)), Helper.Interpolate((float) random.NextDouble(), HogHelper.HogBottom, HogHelper.HogTop), 0);
                // Both coordinates are uniform within -200..200 around the origin, with z at 0.
                case PositionHogMode.Narrow:
                    return new Vector3(Helper.Interpolate((float) random.NextDouble(), -200, 200), Helper.Interpolate((float) random.NextDouble(), -200, 200), 0);
                case PositionHogMode.Heap:
                    return HogHelper.GetHeapPosition(random, setParam, restrictionHogMode);
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Only visible, unselected, unpicked main or waste items without a bubble qualify, so
        /// stars and blockers never get bubbles.
        /// </summary>
        private bool CanBeBubbled(ItemProgress itemProgress)
        {
            return itemProgress.Visible &&
                   !SelectedItemList.Contains(itemProgress) &&
                   (itemProgress.ItemType == ItemType.Main || itemProgress.ItemType == ItemType.Waste)
                   && !itemProgress.Bubble && !itemProgress.Picked;
        }

        private bool IsStar(ItemProgress newItemProgress)
        {
            return newItemProgress.ItemType == ItemType.Star && !newItemProgress.Picked && newItemProgress.Visible;
        }

        /// <summary>
        /// With restrictions off every item passes; otherwise the item's template must be in some
        /// slot. Waste items are judged by their template too.
        /// </summary>
        private bool IsMatchRestriction(ItemProgress itemProgress)
        {
            return !RestrictionEnable || RestrictionArray.Any(r => r.ItemTemplate == itemProgress.ItemInfo.ItemTemplate);
        }

        private bool IsMoveable(ItemProgress itemProgress)
        {
            return (itemProgress.ItemType == ItemType.Main || itemProgress.ItemType == ItemType.Waste)
                   && !itemProgress.Picked && itemProgress.Visible;
        }

        /// <summary>
        /// An item can be hinted when it is a pickable main item, allowed by the restrictions and
        /// not hinted since HintItemList was last cleared.
        /// </summary>
        private bool IsHintItem(ItemProgress itemProgress)
        {
            return IsPickableMain(itemProgress) && IsMatchRestriction(itemProgress) && IsNotUsedHint(itemProgress);
        }

        private bool IsNotUsedHint(ItemProgress itemProgress)
        {
            return !HintItemList.Contains(itemProgress);
        }

        private bool IsPickableMain(ItemProgress newItemProgress)
        {
            return newItemProgress.ItemType == ItemType.Main && !newItemProgress.Picked && newItemProgress.Visible;
        }

        /// <summary>
        /// With an empty selection All returns true, so any pickable main item can start a set.
        /// Because the new item is checked against every selected item in turn, the "must differ"
        /// rules require every value in the set to be distinct, not just neighbors.
        /// </summary>
        private bool IsStackable(IEnumerable<ItemProgress> selectedItemList, ItemProgress itemProgress)
        {
            return IsPickableMain(itemProgress) && selectedItemList.All(selectedItemProgress => IsStackable(itemProgress, selectedItemProgress));
        }

        private bool IsStackable(ItemProgress newItemProgress, ItemProgress selectedItemProgress)
        {
            return IsStackableItemId(newItemProgress, selectedItemProgress) &&
                   IsStackableColor(newItemProgress, selectedItemProgress) &&
                   IsStackableSize(newItemProgress, selectedItemProgress) &&
                   IsStackableSplit(newItemProgress, selectedItemProgress);
        }

        private bool IsStackableItemId(ItemProgress newItemProgress, ItemProgress selectedItemProgress)
        {
            return newItemProgress.ItemInfo.ItemTemplate == selectedItemProgress.ItemInfo.ItemTemplate;
        }

        /// <summary>
        /// Rainbow ignores color. Monochrome needs equal ColorValue and WasteAsset equal
        /// MonochromeColorIndex. MonochromeDifferent and MonochromeRandom need different
        /// ColorValue; example with sets of three: three distinct colors.
        /// </summary>
        private bool IsStackableColor(ItemProgress newItemProgress, ItemProgress selectedItemProgress)
        {
            switch (StartSettings.ColorHogMode)
            {
                case ColorHogMode.Rainbow:
                    return true;
                case ColorHogMode.Monochrome:
                    return newItemProgress.ItemInfo.ColorValue == selectedItemProgress.ItemInfo.ColorValue;
                case ColorHogMode.MonochromeDifferent:
                    return newItemProgress.ItemInfo.ColorValue != selectedItemProgress.ItemInfo.ColorValue;
                case ColorHogMode.WasteAsset:
                    var colorIndex = newItemProgress.ItemInfo.ItemColorInfo.MonochromeColorIndex;
                    return colorIndex == selectedItemProgress.ItemInfo.ItemColorInfo.MonochromeColorIndex;
                case ColorHogMode.MonochromeRandom:
                    return newItemProgress.ItemInfo.ColorValue != selectedItemProgress.ItemInfo.ColorValue;
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Off ignores size, On needs equal sizes and Semi needs different sizes.
        /// </summary>
        private bool IsStackableSize(ItemProgress newItemProgress, ItemProgress selectedItemProgress)
        {
            switch (StartSettings.SizeHogMode)
            {
                case SizeHogMode.Off:
                    return true;
                case SizeHogMode.On:
                    return newItemProgress.ItemInfo.SizeValue == selectedItemProgress.ItemInfo.SizeValue;
                case SizeHogMode.Semi:
                    return newItemProgress.ItemInfo.SizeValue != selectedItemProgress.ItemInfo.SizeValue;
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Off ignores split; both Rarely modes need different split values.
        /// </summary>
        private bool IsStackableSplit(ItemProgress newItemProgress, ItemProgress selectedItemProgress)
        {
            switch (StartSettings.SplitHogMode)
            {
                case SplitHogMode.Off:
                    return true;
                case SplitHogMode.Rarely:
                case SplitHogMode.Rarely2:
                    return newItemProgress.ItemInfo.SplitValue != selectedItemProgress.ItemInfo.SplitValue;
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Complete once the list holds at least a full set and its first item is a pickable main
        /// item. A single waste item placed by Select therefore never completes. The list must not
        /// be empty, since First would throw.
        /// </summary>
        private bool IsSelectedGroupComplete(List<ItemProgress> selectedItemList)
        {
            return selectedItemList.Count >= GetCount(StartSettings.SetHogMode) && IsPickableMain(selectedItemList.First());
        }

        /// <summary>
        /// Number of items per set for each set mode.
        /// </summary>
        private static int GetCount(ParamVariant paramVariant)
        {
            switch (paramVariant)
            {
                case ParamVariant.One:
                    return 1;
                case ParamVariant.Two:
                    return 2;
                case ParamVariant.Three:
                    return 3;
                case ParamVariant.Four:
                    return 4;
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Ignored outside Gameplay, so drags while a dialog is open do not move items.
        /// </summary>
        public void SetPosition(ItemProgress itemProgress, Vector3 position)
        {
            if (State == StateType.Gameplay)
            {
                itemProgress.Position = position;
            }
        }

        /// <summary>
        /// Plays the rejection effect for the item whatever the state.
        /// </summary>
        public MoveResult OnClickUndragable(ItemProgress itemProgress)
        {
            var moveResult = new MoveResult();
            moveResult.Add(new ClickBlockerFxProcess(itemProgress));
            return moveResult;
        }

        /// <summary>
        /// The order of tests decides what a click means. A bubbled item only bursts; a live star
        /// feeds hints; items outside the restrictions are rejected; reclicking a selected item
        /// does nothing; in single-item set mode anything but a pickable main item is rejected.
        /// Otherwise a stackable item extends the selection and any other item restarts it. Example
        /// with sets of three: holding A1 and A2, clicking a stackable A3 matches at once, while
        /// clicking B1 leaves only B1 selected.
        /// </summary>
        public MoveResult OnClick(ItemProgress itemProgress, Vector3 position)
        {
            var moveResult = new MoveResult();
            if (State != StateType.Gameplay)
            {
                return moveResult;
            }

            if (itemProgress.Bubble)
            {
                BurstBubble(moveResult, itemProgress, position);
            }
            else if (IsStar(itemProgress))
            {
                SelectStar(moveResult, itemProgress);
            }
            else if (!IsMatchRestriction(itemProgress))
            {
                SelectRestricted(moveResult, itemProgress);
            }
            else if (SelectedItemList.Contains(itemProgress))
            {
                SelectSame();
            }
            else if(StartSettings.SetHogMode == ParamVariant.One && !IsPickableMain(itemProgress))
            {
                SelectRestricted(moveResult, itemProgress);
            }
            else
            {
                if (IsStackable(SelectedItemList, itemProgress))
                {
                    SelectAlse(moveResult, itemProgress);
                }
                else
                {
                    Select(moveResult, itemProgress);
                }

                if (IsSelectedGroupComplete(SelectedItemList))
                {
                    SelectMatch(moveResult, itemProgress);
                }
            }

            return moveResult;
        }

        /// <summary>
        /// Unhighlights everything selected so far, highlights the new item and makes it the only
        /// selected one; that item may be waste or another template.
        /// </summary>
        private void Select(MoveResult moveResult, ItemProgress itemProgress)
        {
            foreach (var selectedItem in SelectedItemList)
            {
                moveResult.Add(new SelectHogFxProcess(selectedItem, false));
            }

            moveResult.Add(new SelectHogFxProcess(itemProgress, true));

            SelectedItemList.Clear();
            SelectedItemList.Add(itemProgress);
            Debug.Log(@"Select");
        }

        private void SelectRestricted(MoveResult moveResult, ItemProgress itemProgress)
        {
            moveResult.Add(new ClickBlockerFxProcess(itemProgress));
        }

        private void SelectFirst(MoveResult moveResult, ItemProgress itemProgress)
        {
            SelectedItemList.Add(itemProgress);
            moveResult.Add(new SelectHogFxProcess(itemProgress, true));
            Debug.Log(@"Select first");
        }

        private void SelectSame()
        {
            Debug.Log(@"Select same");
        }

        private void SelectAlse(MoveResult moveResult, ItemProgress itemProgress)
        {
            SelectedItemList.Add(itemProgress);
            moveResult.Add(new SelectHogFxProcess(itemProgress, true));
            Debug.Log(@"Select also");
        }

        /// <summary>
        /// Marks the star picked so IsStar rejects it afterwards. The hide effect and the hint
        /// counter refresh both wait for the pick effect, and the refresh shows HintProgress as it
        /// stands after Increment.
        /// </summary>
        private void SelectStar(MoveResult moveResult, ItemProgress itemProgress)
        {
            HintProgress.Increment();

            itemProgress.Picked = true;
            var pickStarFxProcess = moveResult.Add(new PickStarFxProcess(itemProgress));
            var hideStarFxProcess = moveResult.Add(new HideStarFxProcess(itemProgress));
            hideStarFxProcess.StartAfter(pickStarFxProcess);

            var refreshHintFxProcess = moveResult.Add(new RefreshHintFxProcess(HintProgress.Count, HintProgress.Fill));
            refreshHintFxProcess.StartAfter(pickStarFxProcess);

            Debug.Log(@"Star");
        }

        /// <summary>
        /// Counts the match, scores it and optionally adds five seconds. Score is 100 times the
        /// bonus level, which is one more than the records still queued; example: two queued
        /// records give level 3 and 300 points. All selected items become Picked before
        /// restrictions and waste visibility are recomputed, so those steps already treat them as
        /// gone.
        /// </summary>
        private void SelectMatch(MoveResult moveResult, ItemProgress itemProgress)
        {
            var firstSelected = SelectedItemList.First();
            MatchCount--;
            var bonusLevel = GetBonusLevel();
            var scoreOnPick = GetScoreOnPick(bonusLevel);
            Score += scoreOnPick;
            var timeGain = StartSettings.BonusHogMode == BonusHogMode.On ? 5 : 0;
            MatchTimeLeft += timeGain;

            foreach (var selectedItem in SelectedItemList)
            {
                selectedItem.Picked = true;
                moveResult.Add(new SelectHogFxProcess(selectedItem, false));
            }

            // The record keeps only the first selected item; while it stays queued it raises the
            // bonus level of later matches.
            var itemQueueRecord = new ItemQueueRecord(firstSelected);
            ItemQueue.Enqueue(itemQueueRecord);

            moveResult.Add(new SetCounterHogFxProcess(MatchCount));
            moveResult.Add(new SetScoreHogFxProcess(Score));

            // Each effect gets its own copy of the selection because SelectedItemList is cleared
            // before this method returns.
            var combineHogFxProcess = moveResult.Add(new CombineHogFxProcess(SelectedItemList.ToList(), scoreOnPick, bonusLevel, timeGain, StartSettings.RotationHogMode));
            var pickHogFxProcess = moveResult.Add(new PickHogFxProcess(itemQueueRecord, firstSelected, SelectedItemList.ToList()));
            pickHogFxProcess.StartAfter(combineHogFxProcess);

            // restriction


            if (RestrictionEnable)
            {
                var pickedItemTemplate = SelectedItemList.First().ItemInfo.ItemTemplate;

                foreach (var index in RestrictionArray.TraverseIndex())
                {
                    // Reset on every pass, so any match restarts the restriction countdown whether
                    // or not a slot changes.
                    RestrictionTimer = 0;
                    if (RestrictionArray[index].ItemTemplate == pickedItemTemplate)
                    {
                        // The matched template is still in its slot here and so is excluded from
                        // the choice, and the matched items are already Picked.
                        var maybeNewRestriction = GetNewRestrictionItemId();
                        if (maybeNewRestriction.IsJust)
                        {
                            var newRestriction = maybeNewRestriction.Value;
                            RestrictionArray[index].ItemTemplate = newRestriction;

                            // visibility animation

                            var hide = moveResult.Add(new HideRestrictionHogFxProcess(index, pickedItemTemplate));
                            var show = moveResult.Add(new ShowRestrictionHogFxProcess(index, newRestriction));
                            show.StartAfter(hide);
                        }
                        else
                        {
                            // With no replacement the slot keeps its old template and only the
                            // hide effect plays.
                            moveResult.Add(new HideRestrictionHogFxProcess(index, pickedItemTemplate));
                        }
                    }
                }
            }

            // Cleared before CheckWasteItem, so the next click starts a fresh set.
            SelectedItemList.Clear();

            CheckWasteItem(moveResult);

            Debug.Log(@"MatchCount");
        }

        private int GetBonusLevel()
        {
            return ItemQueue.Count + 1;
        }

        private int GetScoreOnPick(int bonusLevel)
        {
            return bonusLevel*100;
        }

        /// <summary>
        /// Skipped when both action and blocker modes are Off. Otherwise it hides every visible
        /// item whose HideAfterItemPicked group is fully picked (distractors and blockers) and
        /// shows every hidden item whose ShowAfterItemPicked group is fully picked.
        /// </summary>
        private void CheckWasteItem(MoveResult moveResult)
        {
            if (StartSettings.ActionHogMode == ActionHogMode.Off && StartSettings.BlockerHogMode == BlockerHogMode.Off)
            {
                return;
            }

            foreach (var itemProgress in ItemProgressList)
            {
                if (itemProgress.Visible && itemProgress.HideAfterItemPicked != null)
                {
                    if (itemProgress.HideAfterItemPicked.All(itemProgress2 => itemProgress2.Picked))
                    {
                        itemProgress.Visible = false;
                        moveResult.Add(new SetVisibleWasteHogFxProcess(itemProgress, false));
                    }
                }
                if (!itemProgress.Visible && itemProgress.ShowAfterItemPicked != null)
                {
                    if (itemProgress.ShowAfterItemPicked.All(itemProgress2 => itemProgress2.Picked))
                    {
                        itemProgress.Visible = true;
                        moveResult.Add(new SetVisibleWasteHogFxProcess(itemProgress, true));
                    }
                }
            }

            // Reveals at most one hidden ShowAfterPick item per match, the one nearest the end of
            // the list and so on the highest layer.
            foreach (var obj in ItemProgressList.ReversedList())
            {
                if (obj.ShowAfterPick && !obj.Visible)
                {
                    obj.Visible = true;
                    moveResult.Add(new SetVisibleWasteHogFxProcess(obj, true));
                    break;
                }
            }
        }

        /// <summary>
        /// Only the front record is checked, so records are removed strictly in match order.
        /// </summary>
        public bool NeedRemoveItemFromQueue()
        {
            return ItemQueue.Any() && ItemQueue.Peek().NeedToRemove();
        }

        /// <summary>
        /// Throws unless NeedRemoveItemFromQueue holds; dequeuing lowers the bonus level of the
        /// next match by one.
        /// </summary>
        public MoveResult RemoveItemFromQueue()
        {
            if (!NeedRemoveItemFromQueue())
            {
                throw new Exception(@"NeedRemoveItemFromQueue() == false");
            }

            var itemQueueRecord = ItemQueue.Dequeue();
            var moveResult = new MoveResult();
            moveResult.Add(new HideQueueItemFxProcess(itemQueueRecord.ItemProgress));

            return moveResult;
        }

        public float GetTimeLeft()
        {
            return MatchTimeLeft;
        }

        public float GetTimeTaken()
        {
            return MatchTimeTaken;
        }

        /// <summary>
        /// True while at least one hint is stored; UseHint decrements the count without testing
        /// this itself.
        /// </summary>
        public bool CanUseHint()
        {
            return HintProgress.Count > 0;
        }

        /// <summary>
        /// Tries with the hint history first; if every candidate set is exhausted, the history is
        /// cleared so already hinted items may be shown again. ImpossibleCaseException is thrown
        /// when even that finds no complete set.
        /// </summary>
        private List<ItemProgress> SelectHintItem()
        {
            var list = TrySelectHintItem();
            if (list != null)
            {
                return list;
            }
            HintItemList.Clear();

            var listReset = TrySelectHintItem();
            if (listReset != null)
            {
                return listReset;
            }
            throw new ImpossibleCaseException();
        }

        /// <summary>
        /// Greedy search from the highest layer down. Each hint candidate starts a group; with
        /// single-item sets it is returned at once, otherwise stackable unhinted items, also taken
        /// from the top, are added until the group is complete. A candidate that cannot be
        /// completed is abandoned and the next one tried; null means none worked.
        /// </summary>
        private List<ItemProgress> TrySelectHintItem()
        {
            var hintItemList = ItemProgressList
                .ReversedList()
                .Where(IsHintItem);

            foreach (var loopItemProgress in hintItemList)
            {
                var loopSelectedItemList = new List<ItemProgress>
                {
                    loopItemProgress
                };

                if (IsSelectedGroupComplete(loopSelectedItemList))
                {
                    return loopSelectedItemList;
                }

                // IsStackable checks each new item against the whole growing group, so every
                // returned group obeys the pairwise color, size and split rules.
                var stackableItemProgress = ItemProgressList
                    .ReversedList()
                    .Where(itemProgress => !ReferenceEquals(itemProgress, loopItemProgress) && IsStackable(loopSelectedItemList, itemProgress) && IsNotUsedHint(itemProgress));
                foreach (var itemProgress in stackableItemProgress)
                {
                    loopSelectedItemList.Add(itemProgress);
                    if (IsSelectedGroupComplete(loopSelectedItemList))
                    {
                        return loopSelectedItemList;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Pushes movable items lying above the hinted ones out of the way. For every item with a
        /// higher layer than the lowest hinted item, each hinted item below it that is closer than
        /// 250 units pushes it to exactly 250 units away; pushes from several hinted items add up.
        /// The result is clamped to the field and stored back on the item.
        /// </summary>
        private Dictionary<ItemProgress, Vector3> GetHintShift(List<ItemProgress> list)
        {
            var minLayer = list.Min(i => i.Layer);
            var result = new Dictionary<ItemProgress, Vector3>();
            foreach (var itemProgress in ItemProgressList.Where(i => i.Layer > minLayer && IsMoveable(i)))
            {
                var position = itemProgress.Position;
                var shift = Vector3.zero;
                var haveShift = false;
                foreach (var itemProgress2 in list)
                {
                    // Hinted items themselves never move: reaching itself in the list discards any
                    // push gathered from hinted items checked before it.
                    if (itemProgress2 == itemProgress)
                    {
                        haveShift = false;
                        break;
                    }
                    if (itemProgress.Layer > itemProgress2.Layer)
                    {
                        var diff = position - itemProgress2.Position;
                        diff.z = 0;
                        var distance = diff.magnitude;
                        if (distance < 250f)
                        {
                            // Example: hinted item at (0,0), other item at (100,0); diff is
                            // (100,0), distance 100, the target is (250,0) and the shift adds
                            // (150,0).
                            var newPosition = itemProgress2.Position + diff/distance*250f;
                            shift += newPosition - position;
                            haveShift = true;
                        }
                    }
                }
                if (haveShift)
                {
                    // The shifted position is converted and clamped to the field edges, whose
                    // right edge depends on the restriction mode; z is then restored so the item
                    // keeps its depth.
                    var newPosition = HogHelper.GetItemPosition(position + shift, itemProgress.Layer);
                    if (newPosition.X < HogHelper.HogLeft)
                    {
                        newPosition.X = HogHelper.HogLeft;
                    }
                    if (newPosition.X > HogHelper.GetHogRight(StartSettings.RestrictionHogMode))
                    {
                        newPosition.X = HogHelper.GetHogRight(StartSettings.RestrictionHogMode);
                    }
                    if (newPosition.Y < HogHelper.HogBottom)
                    {
                        newPosition.Y = HogHelper.HogBottom;
                    }
                    if (newPosition.Y > HogHelper.HogTop)
                    {
                        newPosition.Y = HogHelper.HogTop;
                    }

                    newPosition.Z = position.z;
                    result.Add(itemProgress, newPosition.Vector3);
                    itemProgress.Position = newPosition.Vector3;
                }
            }
            return result;
        }

        /// <summary>
        /// Spends a hint, finds a complete group, moves covering items aside and remembers the
        /// group so the next hint shows a different one. Any current selection is cancelled,
        /// because the flash is not a selection.
        /// </summary>
        public MoveResult UseHint()
        {
            HintProgress.Count--;
            HintUsed++;
            var itemList = SelectHintItem();
            var shiftMap = GetHintShift(itemList);
            foreach (var itemProgress in itemList)
            {
                HintItemList.Add(itemProgress);
            }

            var moveResult = new MoveResult();
            foreach (var selectedItem in SelectedItemList)
            {
                moveResult.Add(new SelectHogFxProcess(selectedItem, false));
            }
            moveResult.Add(new RefreshHintFxProcess(HintProgress.Count, HintProgress.Fill));
            moveResult.Add(new HintFlashFxProcess(itemList, shiftMap));
            SelectedItemList.Clear();

            return moveResult;
        }

        /// <summary>
        /// Zero or fewer remaining matches means a win; CheatWin forces that.
        /// </summary>
        public bool IsWin()
        {
            return MatchCount <= 0;
        }

        public void CheatWin(int score)
        {
            Score = score;
            MatchCount = 0;
        }

        public MoveResult CheatAddHint()
        {
            HintProgress.IncrementCount(50);

            var moveResult = new MoveResult();
            moveResult.Add(new RefreshHintFxProcess(HintProgress.Count, HintProgress.Fill));
            return moveResult;
        }

        public void CheatLose()
        {
            MatchTimeLeft = 0;
        }

        /// <summary>
        /// Strictly below zero: CheatLose sets the time to exactly 0, so the loss registers only
        /// after the next Gameplay tick subtracts more time.
        /// </summary>
        public bool IsLose()
        {
            return GetTimeLeft() < 0;
        }

        /// <summary>
        /// True only while still in Gameplay, so it reports completion once; afterwards the state
        /// has moved to a completed state.
        /// </summary>
        public bool IsGameplayCompleted()
        {
            return State == StateType.Gameplay && (IsWin() || IsLose());
        }

        /// <summary>
        /// Throws outside Gameplay. A win is tested before a loss, so when both hold the session
        /// counts as won. Returns null when neither holds, which IsGameplayCompleted rules out.
        /// </summary>
        public MoveResult ForceGameplayCompleted()
        {
            if (State != StateType.Gameplay)
            {
                throw new Exception();
            }
            if (IsWin())
            {
                var scoreInfo = new ScoreInfo
                {
                    ItemBonus = Score,
                    HintBonus = HintProgress.Count*500,
                    TimeBonus = (int) MatchTimeLeft*10,
                };

                // Score is replaced by the total that ScoreInfo computes from the three bonuses.
                Score = scoreInfo.Total;

                AnalyticsLevelHintUsed();
                HogProfileManager.CompleteSublevel(StartSettings.LevelIndex, scoreInfo, false, (int) MatchTimeTaken, false);
                HogProfileManager.SetLeaderboardLevelIndex(StartSettings.LevelIndex);
                State = StateType.GameplayCompletedWin;

                var moveResult = new MoveResult();
                var itemFlyawayFxProcess = moveResult.Add(new ItemFlyawayFxProcess());
                var startFireworkFxProcess = moveResult.Add(new StartFireworkFxProcess());
                // The firework and the win window both wait for the items to fly away, then run
                // side by side.
                startFireworkFxProcess.StartAfter(itemFlyawayFxProcess);

                var showWinWindowFxProcess = moveResult.Add(new ShowWinWindowFxProcess(Score));
                showWinWindowFxProcess.StartAfter(itemFlyawayFxProcess);

                return moveResult;
            }

            if (IsLose())
            {
                State = StateType.GameplayCompletedLose;
                AnalyticsLevelHintUsed();
                AnalyticsHelper.LevelLose(StartSettings.LevelIndex);
                var moveResult = new MoveResult();
                moveResult.Add(new ShowLoseWindowFxProcess());
                return moveResult;
            }

            return null;
        }

        public MoveResult OnWinReplayClick()
        {
            return Restart();
        }

        public MoveResult OnWinClick()
        {
            State = StateType.Finished;
            StateMachine.SetLevelMenuState();
            return new MoveResult();
        }

        /// <summary>
        /// Same rebuild as Restart but without restart analytics; Init leaves the state in
        /// Gameplay, so play resumes without the instruction.
        /// </summary>
        public MoveResult OnLosePanelOkButtonClick()
        {
            Init();
            var moveResult = new MoveResult();

            var hideAll = moveResult.Add(new HideAllHogFxProcess());
            var initHogFxProcess = moveResult.Add(new InitHogFxProcess());
            initHogFxProcess.StartAfter(hideAll);

            return moveResult;
        }

        /// <summary>
        /// Reports the level as completed with an empty ScoreInfo and the elapsed time truncated to
        /// whole seconds; no state change or effects are produced here.
        /// </summary>
        public void Skip()
        {
            AnalyticsLevelHintUsed();
            HogProfileManager.CompleteSublevel(StartSettings.LevelIndex, default(ScoreInfo), true, (int) MatchTimeTaken, false);
        }

        /// <summary>
        /// Rebuilds the field, then the effects hide the old field before initializing the new one.
        /// </summary>
        public MoveResult Restart()
        {
            AnalyticsHelper.LevelRestarted(StartSettings.LevelIndex);
            Init();
            var moveResult = new MoveResult();

            var hideAll = moveResult.Add(new HideAllHogFxProcess());
            var initHogFxProcess = moveResult.Add(new InitHogFxProcess());
            initHogFxProcess.StartAfter(hideAll);

            return moveResult;
        }

        private void AnalyticsLevelHintUsed()
        {
            AnalyticsHelper.LevelHintUsed(StartSettings.LevelIndex, HintUsed);
        }

        /// <summary>
        /// Throws unless at least 5 seconds passed since the last spawn. Candidates are the ten
        /// highest-layer items that can take a bubble, excluding the one being dragged. The number
        /// of tries is the smaller of the free bubble slots and two; example: 4 live bubbles leave
        /// one free slot, so one try, while 0 live bubbles give two. Each try picks a random
        /// candidate.
        /// </summary>
        public MoveResult SpawnBubble(ItemProgress dragableItem)
        {
            if (BubbleTimer < 5)
            {
                throw new Exception("BubbleTimer < GameplayHelper.BonusTimer");
            }

            BubbleTimer = 0;

            var moveResult = new MoveResult();
            var count = ItemProgressList.Count(i => i.Bubble && !i.Picked);
            var maxBubbleCount = 5;
            if (count < maxBubbleCount)
            {
                var itemProgressList = ItemProgressList
                    .TraverceBack()
                    .Where(CanBeBubbled)
                    .Where(i => !ReferenceEquals(i, dragableItem))
                    .Take(10)
                    .ToList();

                // Zip stops at the shorter sequence, which is what limits the tries to two.
                foreach (var cortege in Helper.Traverse(maxBubbleCount - count).Zip(Helper.Traverse(2)))
                {
                    if (itemProgressList.Any())
                    {
                        var itemProgress = itemProgressList.PeekRandom(Random);
                        itemProgress.Bubble = true;
                        moveResult.Add(new SpawnBubbleFxProcess(itemProgress));
                    }
                }
            }
            return moveResult;
        }

        public void ShowQuitDialog()
        {
            State = StateType.ShowQuitDialog;
        }

        public void HideQuitDialog()
        {
            State = StateType.Gameplay;
        }

        public void ShowSettings()
        {
            State = StateType.ShowSettings;
        }

        public void HideSettings()
        {
            State = StateType.Gameplay;
        }

        public MoveResult ShowInstruction()
        {
            State = StateType.ShowInstruction;
            var moveResult = new MoveResult();
            moveResult.Add(new ShowInstructionFxProcess());
            return moveResult;
        }

        public MoveResult HideInstruction()
        {
            State = StateType.Gameplay;
            var moveResult = new MoveResult();
            moveResult.Add(new HideInstructionFxProcess());
            return moveResult;
        }

        /// <summary>
        /// Removes the bubble and moves the item to where it was clicked. position is a copy of the
        /// argument, so the clamping afterwards only limits the effect's target; the item itself
        /// keeps the unclamped position.
        /// </summary>
        public void BurstBubble(MoveResult moveResult, ItemProgress itemProgress, Vector3 position)
        {
            itemProgress.Bubble = false;
            itemProgress.Position = position;
            Helper.LimitDownUp(ref position.x, HogHelper.HogLeft, HogHelper.GetHogRight(StartSettings.RestrictionHogMode));
            Helper.LimitDownUp(ref position.y, HogHelper.HogBottom, HogHelper.HogTop);
            moveResult.Add(new BurstBubbleFxProcess(itemProgress, HogHelper.GetItemPosition(position, itemProgress.Layer)));
        }
    }
}
