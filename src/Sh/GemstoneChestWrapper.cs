/*
 * Bundles a chest shop good with a count Lid string and a display colour, all fixed at
 * construction in readonly fields.
 */
using UnityEngine;

namespace Sh
{
    public class GemstoneChestWrapper
    {
        public readonly ChestGoodEntity ChestGood;
        public readonly string CountLid;
        public readonly Color Color;

        public GemstoneChestWrapper(ChestGoodEntity chestGood, string countLid, Color color)
        {
            ChestGood = chestGood;
            CountLid = countLid;
            Color = color;
        }
    }
}
