/*
 * Handles the premium button: buys the premium shop good if one exists, then hides the tooltip
 * whether or not a purchase was attempted.
 */
namespace Sh.UnityUI
{
    public class QuestPremiumRewardTooltip : BaseTooltip
    {
        public void OnPremiumButtonClick()
        {
            PremiumGoodEntity shopGoodEntity = DataHelper.Shop.GetPremiumShopGoodEntity();
            if (shopGoodEntity != null)
            {
                shopGoodEntity.TryPurchase();
            }
            Hide(false);
        }
    }

}
