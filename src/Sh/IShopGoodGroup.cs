/*
 * Shop good that itself holds a list of further shop goods.
 */
using System.Collections.Generic;
using Sh.UnityUI;

namespace Sh
{
    public interface IShopGoodGroup : IShopGoodEntity
    {
        IList<IShopGoodEntity> GetShopGoods();
    }
}
