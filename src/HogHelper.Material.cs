using UnityEngine;

namespace GameLogic
{
    public static partial class HogHelper
    {
        private static void GetMaterialTextureCoordSingle(out Vector2 coner1, out Vector2 coner2)
        {
            coner1 = new Vector2(0.0f, 0.0f);
            coner2 = new Vector2(1.0f, 1.0f);
        }

        /// <summary>
        /// A set of n items cuts the picture into n strips; each variant shows its own strip.
        /// </summary>
        private static void GetMaterialTextureCoordSplit(ParamValueVariant paramValueVariant, DataBaseLib.SplitHogMode splitHogMode, out Vector2 coner1, out Vector2 coner2)
        {
            var count = GetPartCount(paramValueVariant);
            var index = (int)paramValueVariant - count * (count - 1) / 2 - 1;
            coner1 = GetCoord(splitHogMode, 0.0f, (float)index / count);
            coner2 = GetCoord(splitHogMode, 1.0f, (float)(index + 1) / count);
        }

        /// <summary>
        /// The size of the set a variant belongs to: 1 for Single, 2 for Pair, 3 for Triple, 4 for Quad.
        /// </summary>
        public static int GetPartCount(ParamValueVariant paramValueVariant)
        {
            var count = 1;
            while ((int)paramValueVariant > count * (count + 1) / 2)
            {
                count++;
            }
            return count;
        }
    }
}
