/*
 * Supplies the resource path of a custom offer display prefab and, when asked to open the premium
 * dialog, looks up the first Premium good in the normal shop and starts its purchase.
 */
using System.Linq;
using Sh.Utils.Log;

namespace Sh.Offers
{
    public class OfferSpecialPremiumCustomDisplayData : IOfferCustomDisplayData
    {
        public string GetPrefabPath()
        {
            return "Prefabs/Gui/Dialogs/Offer/Custom/OfferSpecialPremiumCustomDisplay";
        }

        public void OpenPremiumDialog()
        {
            var normalShop = ShopManager.GetShop<NormalShop>();
            var premiumGoodEntity =
                normalShop.GetShopGoods(shopGood => shopGood.GetShopGoodType() == ShopGoodContentType.Premium)
                    .FirstOrDefault() as PremiumGoodEntity;
            // Null covers both an empty Premium list and a first match that isn't a
            // PremiumGoodEntity.
            if (premiumGoodEntity == null)
            {
                Logger.Error("Can not find PremiumGoodEntity!");
                return;
            }

            premiumGoodEntity.TryPurchase();
        }
    }
}
