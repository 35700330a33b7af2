/*
 * Per-item carousel record that pairs a shop good with its position in the category, plus a
 * mutable IsTurned flag.
 */
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class ShopCarouselData
    {
        public bool IsTurned;

        public readonly IShopGoodEntity ShopGood;

        public readonly int IndexInCategory;

        public ShopCarouselData(IShopGoodEntity shopGood, int index)
        {
            ShopGood = shopGood;
            IndexInCategory = index;
        }
    }
}
