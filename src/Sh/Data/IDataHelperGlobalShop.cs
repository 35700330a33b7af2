/*
 * Declares a data helper for a global shop: its id, shop data, goods, throne room restrictions,
 * and a shop wrapper built from goods categories and a goods list.
 */
using Sh.Shop;
using Sh.Settings;
using System.Collections.Generic;

namespace Sh.Data
{
    public interface IDataHelperGlobalShop : IDataHelperElement
    {
        int GetShopId();

        IEnumerable<Restriction> GetThroneRoomRestrictions();

        AdditionalShopWrapper GetShopWrapper(IList<GoodsCategory> categoriesData, List<IShopGoodEntity> allSortedGoods);

        GlobalShop GetShop();

        IEnumerable<ShopGood> GetShopGoods();
    }
}
