/*
 * Carousel of the shop goods in one category. Init wraps each good with its position in the list.
 * On first use it builds the carousel; on later calls it swaps in the new data and scrolls back to
 * the start. Init also marks every good it is passed as shown.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.UI;

namespace Sh.UnityUI
{
    public class ShopCarousel : BaseCarousel<ShopCarouselData, ShopGoodCommon>
    {
        public void Init(IList<IShopGoodEntity> data)
        {
            var shopCarouselDatas = new List<ShopCarouselData>(data.Count);

            foreach (var item in data)
            {
                // IList.IndexOf returns the first match, so a good listed twice gets the first
                // position for both entries.
                var carouselData = new ShopCarouselData(item, data.IndexOf(item));
                shopCarouselDatas.Add(carouselData);
            }

            if (!IsInitializeComplete())
            {
                Init(shopCarouselDatas);
                // The carousel orders its items by IndexInCategory through this indexer.
                Carousel.SetCustomIndexer(IndexOf);
            }
            else
            {
               RefreshWithNewData(shopCarouselDatas, CarouselRefreshStrategy.ScrollToBegin);
            }

            foreach (var shopGood in data)
            {
                ShopManager.NewGoods.ShopGoodShowed(shopGood);
            }
        }

        private int IndexOf(ShopCarouselData shopGoodData)
        {
            return shopGoodData.IndexInCategory;
        }

        public IEnumerable<ShopGoodCommon> GetVisibleShopGoods()
        {
            return GetVisibleItems();
        }

        public void ScrollTo(IShopGoodEntity shopGood)
        {
            // Goods are matched by reference; an unknown good leaves the scroll position
            // unchanged.
            var data = GetDataList().FirstOrDefault(item => item.ShopGood == shopGood);
            if (data != null)
            {
                ScrollTo(data, true);
            }
        }
    }
}
