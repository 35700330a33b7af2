/*
 * Portal variant of the shop: goods come from the portal data, a good is visible only when its
 * group is visible on the travel-map portal, and both simple and auto-clicker purchases use the
 * portal strategy.
 */
using System.Collections.Generic;
using Sh.Data;


namespace Sh
{
  public class PortalShop : BaseShop
  {

    public override List<IShopGoodEntity> GetShopGoods()
    {
      return DataHelper.Portal.GetShop().GetAllShopGoods();
    }

    public override bool IsShopGoodVisibleByCustomLogic(IShopGoodEntity shopGood)
    {
      // The base visibility check runs only when the group is visible.
      return Main.Instance.Session.TravelMap.Portal.IsShopGroupVisible(shopGood.GetGroupId()) && base.IsShopGoodVisibleByCustomLogic(shopGood);
    }

    public override IPurchaseStrategy CreateSimpleStrategy()
    {
      return PortalPurchaseStrategy.Instance;
    }

    public override IPurchaseStrategy CreateAutoClickerStrategy()
    {
      return PortalPurchaseStrategy.Instance;
    }
  }
}
