/*
 * Static helpers for placing and tinting items. They provide fixed bounds and a layer mask, map a
 * ParamValueVariant slot to a scale, tint and random spawn point, choose texture coordinates by
 * split mode, and add small Maybe and sequence extensions. GetHeapPosition picks a random point
 * inside a slot's region in 0..1 units, then stretches it over the bounds defined here. The right
 * edge of those bounds depends on the restriction mode.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Utils;
using Random = System.Random;

namespace GameLogic
{
    public static partial class HogHelper
    {
        #region Constants

        /// <summary>
        /// Bounds that GetRandomHeapPosition maps into. The left edge is -1150 in every mode, while
        /// the right edge is 800 with restrictions and 1150 without.
        /// </summary>
        public const float HogTop = 550.0f;
        public const float HogBottom = -500.0f;
        public const float HogLeft = -1150.0f;
        public const float HogRightRestriction = 800.0f;
        public const float HogRightNoRestriction = 1150.0f;
        public const int HogItemLayer = 9;
        /// <summary>
        /// Has only bit 9 set, value 512, which is the form Unity physics queries take for a layer
        /// mask.
        /// </summary>
        public const int HogItemMask = 1 << HogItemLayer;
        #endregion

        #region ItemPosition

        /// <summary>
        /// Depth comes only from the layer: layer 0 gives z = -0.1 and layer 2 gives -0.3. The z of
        /// position is ignored.
        /// </summary>
        public static XVector3<HogCenterLinearSpace3> GetItemPosition(Vector3 position, int layer)
        {
            return new XVector3<HogCenterLinearSpace3>(position.x, position.y, (layer + 1) * -0.1f);
        }

        /// <summary>
        /// Uses a fixed z of -17 in place of the layer-based depth.
        /// </summary>
        public static XVector3<HogCenterLinearSpace3> GetItemPositionMatch(Vector3 position)
        {
            return new XVector3<HogCenterLinearSpace3>(position.x, position.y, -17.0f);
        }
        #endregion

        #region Maybe


        /// <summary>
        /// Wraps any value, including null, as a present Maybe; ToMaybe below is the one that turns
        /// null into Nothing.
        /// </summary>
        public static Maybe<T> ToJust<T>(this T value)
        {
            return new Maybe<T>(value);
        }

        public static Maybe<T> ToMaybe<T>(this T obj) where T: class
        {
            if (obj == null)
            {
                return Maybe<T>.Nothing();
            }
            
            return new Maybe<T>(obj);
        }
        #endregion

        #region Material

        /// <summary>
        /// Horizontal and vertical splits share one helper, and any other mode throws.
        /// </summary>
        public static void GetMaterialTextureCoord(ParamValueVariant paramValueVariant, DataBaseLib.SplitHogMode splitHogMode, out Vector2 coner1, out Vector2 coner2)
        {
            switch (splitHogMode)
            {
                case DataBaseLib.SplitHogMode.Single:
                    GetMaterialTextureCoordSingle(out coner1, out coner2);
                    break;
                case DataBaseLib.SplitHogMode.SplitHorizontal:
                    GetMaterialTextureCoordSplit(paramValueVariant, splitHogMode, out coner1, out coner2);
                    break;
                case DataBaseLib.SplitHogMode.SplitVertical:
                    GetMaterialTextureCoordSplit(paramValueVariant, splitHogMode, out coner1, out coner2);
                    break;
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Within each group the factors average 1.0. Pairs use 0.75 and 1.25, triples 0.75, 1.0
        /// and 1.25, and quads 0.6, 0.9, 1.1 and 1.4 (sum 4.0).
        /// </summary>
        public static float GetScaleFactor(ParamValueVariant paramValueVariant)
        {
            switch (paramValueVariant)
            {
                case ParamValueVariant.SinglePosition1:
                    return 1.0f;

                case ParamValueVariant.PairPosition1:
                    return 0.75f;

                case ParamValueVariant.PairPosition2:
                    return 1.25f;

                case ParamValueVariant.TriplePosition1:
                    return 0.75f;

                case ParamValueVariant.TriplePosition2:
                    return 1.0f;

                case ParamValueVariant.TriplePosition3:
                    return 1.25f;

                case ParamValueVariant.QuadPosition1:
                    return 0.6f;

                case ParamValueVariant.QuadPosition2:
                    return 0.9f;

                case ParamValueVariant.QuadPosition3:
                    return 1.1f;

                case ParamValueVariant.QuadPosition4:
                    return 1.4f;

                default:
                    throw new ImpossibleCaseException();
            }
        }
        /// <summary>
        /// Only Opaque gives full alpha; every other mode gives 0.7.
        /// </summary>
        public static float GetAlpha(DataBaseLib.AlphaHogMode alphaHogMode)
        {
            return alphaHogMode == DataBaseLib.AlphaHogMode.Opaque ? 1.0f : 0.7f;
        }
        #endregion

        #region Position

        /// <summary>
        /// Each slot has a center and half-width in 0..1 units, and the half-height is 0.3 in every
        /// case. SinglePosition1 spans x 0.1 to 0.9. QuadPosition1 spans 0 to 0.25 and
        /// QuadPosition2 spans 0.25 to 0.5, so neighbouring quad regions touch without overlapping
        /// on x. TriplePosition2 spans y 0.4 to 1.0.
        /// </summary>
        public static Vector3 GetHeapPosition(Random random, ParamValueVariant setParam, DataBaseLib.RestrictionHogMode restrictionHogMode)
        {

            switch (setParam)
            {
                case ParamValueVariant.SinglePosition1: //Single
                    return GetRandomHeapPosition(random, new Vector3(0.5f, 0.5f), 0.4f, 0.3f, restrictionHogMode);

                case ParamValueVariant.PairPosition1: //Pair1
                    return GetRandomHeapPosition(random, new Vector3(0.25f, 0.5f), 0.15f, 0.3f, restrictionHogMode);

                case ParamValueVariant.PairPosition2: //Pair2
                    return GetRandomHeapPosition(random, new Vector3(0.75f, 0.5f), 0.15f, 0.3f, restrictionHogMode);

                case ParamValueVariant.TriplePosition1: //Triple1
                    return GetRandomHeapPosition(random, new Vector3(0.15f, 0.3f), 0.15f, 0.3f, restrictionHogMode);

                case ParamValueVariant.TriplePosition2: //Triple2
                    return GetRandomHeapPosition(random, new Vector3(0.5f, 0.7f), 0.15f, 0.3f, restrictionHogMode);

                case ParamValueVariant.TriplePosition3: //Triple3
                    return GetRandomHeapPosition(random, new Vector3(0.85f, 0.3f), 0.15f, 0.3f, restrictionHogMode);

                case ParamValueVariant.QuadPosition1: //Quad1
                    return GetRandomHeapPosition(random, new Vector3(0.125f, 0.3f), 0.125f, 0.3f, restrictionHogMode);

                case ParamValueVariant.QuadPosition2: //Quad2
                    return GetRandomHeapPosition(random, new Vector3(0.375f, 0.7f), 0.125f, 0.3f, restrictionHogMode);

                case ParamValueVariant.QuadPosition3: //Quad3
                    return GetRandomHeapPosition(random, new Vector3(0.625f, 0.3f), 0.125f, 0.3f, restrictionHogMode);

                case ParamValueVariant.QuadPosition4: //Quad4
                    return GetRandomHeapPosition(random, new Vector3(0.875f, 0.7f), 0.125f, 0.3f, restrictionHogMode);
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Draws two NextDouble values and calls Helper.Interpolate twice per axis. The first call
        /// picks within center ± size; the second takes that result across HogLeft to the right
        /// edge, or HogBottom to HogTop. The returned z is 0, and GetItemPosition ignores position
        /// z anyway.
        /// </summary>
        private static Vector3 GetRandomHeapPosition(Random random, Vector3 center, float sizeX, float sizeY, DataBaseLib.RestrictionHogMode restrictionHogMode)
        {
            float x = Helper.Interpolate((float)random.NextDouble(), center.x - sizeX, center.x + sizeX);
            float y = Helper.Interpolate((float)random.NextDouble(), center.y - sizeY, center.y + sizeY);
            float xx = Helper.Interpolate(x, HogLeft, GetHogRight(restrictionHogMode));
            float yy = Helper.Interpolate(y, HogBottom, HogTop);

            return new Vector3(xx, yy, 0);
        }
        #endregion

        #region Color

        /// <summary>
        /// The single slot is white. The first slot of the pair, triple and quad groups shares (0,
        /// 255, 255), and their last slots share (255, 255, 0).
        /// </summary>
        public static Color GetHueColor(ParamValueVariant paramValueVariant)
        {
            switch (paramValueVariant)
            {
                case ParamValueVariant.SinglePosition1:
                    return RenderHelper.Color(255, 255, 255, 255);
                case ParamValueVariant.PairPosition1:
                    return RenderHelper.Color(0, 255, 255, 255);
                case ParamValueVariant.PairPosition2:
                    return RenderHelper.Color(255, 255, 0, 255);
                case ParamValueVariant.TriplePosition1:
                    return RenderHelper.Color(0, 255, 255, 255);
                case ParamValueVariant.TriplePosition2:
                    return RenderHelper.Color(255, 0, 255, 255);
                case ParamValueVariant.TriplePosition3:
                    return RenderHelper.Color(255, 255, 0, 255);
                case ParamValueVariant.QuadPosition1:
                    return RenderHelper.Color(0, 255, 255, 255);
                case ParamValueVariant.QuadPosition2:
                    return RenderHelper.Color(255, 0, 0, 255);
                case ParamValueVariant.QuadPosition3:
                    return RenderHelper.Color(0, 0, 255, 255);
                case ParamValueVariant.QuadPosition4:
                    return RenderHelper.Color(255, 255, 0, 255);
                default:
                    throw new ImpossibleCaseException();
            }
        }

        #endregion
        #region Private

        /// <summary>
        /// Swaps the two arguments between axes: the split value goes on y for horizontal splits
        /// and on x for vertical ones.
        /// </summary>
        private static Vector2 GetCoord(DataBaseLib.SplitHogMode splitHogMode, float ortogonalDirection, float splitDirection)
        {
            switch (splitHogMode)
            {
                case DataBaseLib.SplitHogMode.SplitHorizontal:
                    return new Vector2(ortogonalDirection, splitDirection);
                case DataBaseLib.SplitHogMode.SplitVertical:
                    return new Vector2(splitDirection, ortogonalDirection);
                default:
                    throw new ImpossibleCaseException();
            }
        }

        /// <summary>
        /// Each colour channel comes from its own NextDouble passed to Interpolate with bounds 0.5
        /// and 1.0; alpha is 1.
        /// </summary>
        public static UnityEngine.Color GetRandomMonochromeColor(this System.Random random)
        {
            return new UnityEngine.Color(Helper.Interpolate((float)random.NextDouble(), 0.5f, 1.0f), Helper.Interpolate((float)random.NextDouble(), 0.5f, 1.0f), Helper.Interpolate((float)random.NextDouble(), 0.5f, 1.0f), 1f);
        }

        /// <summary>
        /// Yields lazily from last to first. With 3 items, i = 0, 1, 2 reads indices 2, 1, 0. Count
        /// is read again at each step.
        /// </summary>
        public static IEnumerable<T> TraverceBack<T>(this List<T> list)
        {
            foreach (int i in Helper.Traverse(list.Count))
            {
                yield return list[list.Count - 1 - i];
            }
        }

        /// <summary>
        /// Pairs the items with a counter started at 0 and stops when the counter reaches n. So n =
        /// 2 yields the first two items and n &lt;= 0 yields none.
        /// </summary>
        public static IEnumerable<T> GetFirst<T>(this IEnumerable<T> list, int n)
        {
            foreach (Cortege2<T, int> pair in Helper.Zip(list, Helper.TraverseInteger(0)))
            {
                if (pair.Second >= n) 
                {
                    break;
                }
                
                yield return pair.First;
            }
        }

        /// <summary>
        /// Lazily keeps only the first occurrence of each value in the original order, using the
        /// element type's default equality.
        /// </summary>
        public static IEnumerable<T> GetUnique<T>(this IEnumerable<T> list)
        {
            HashSet<T> set = new HashSet<T>();

            foreach (T currentItem in list)
            {
                if (!set.Contains(currentItem))
                {
                    yield return currentItem;
                    set.Add(currentItem);
                }
            }
        }

        /// <summary>
        /// Works like the overload above but compares keys from func, which runs once per item.
        /// Keys a, b, a yield only the first two items.
        /// </summary>
        public static IEnumerable<T1> GetUnique<T1, T2>(this IEnumerable<T1> list, Func<T1, T2> func)
        {
            HashSet<T2> set = new HashSet<T2>();

            foreach (T1 item1 in list)
            {
                T2 item2 = func(item1);

                if (!set.Contains(item2))
                {
                    yield return item1;
                    set.Add(item2);
                }
            }
        }

        /// <summary>
        /// Any mode other than NoRestriction uses the narrower right edge.
        /// </summary>
        public static float GetHogRight(DataBaseLib.RestrictionHogMode restrictionHogMode)
        {
            return restrictionHogMode != DataBaseLib.RestrictionHogMode.NoRestriction ? HogRightRestriction : HogRightNoRestriction;
        }


        /// <summary>
        /// Points the velocity toward the origin on each axis with speed 100, so (-20, 30) gives
        /// (100, -100). A coordinate of exactly 0 counts as non-negative and gets -100.
        /// </summary>
        public static Vector3 GetBubbleSpeed(Vector3 position)
        {
            int x = position.x < 0 ? 100 : -100;
            int y = position.y < 0 ? 100 : -100;
            return new Vector3(x, y, 0);
        }
        #endregion
    }
}
