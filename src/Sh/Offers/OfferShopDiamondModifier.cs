/*
 * Links an offer to a shop diamond entry. It exposes the offer's real purchase, the diamond id,
 * and the diamond amount from the offer's total rewards, and sends Purchase through the session's
 * offer handling.
 */
using Sh.Settings;

namespace Sh.Offers
{
    public class OfferShopDiamondModifier
    {
        private readonly IOffer _offer;
        private readonly int _diamondId;
        private readonly ResourcesCollection _totalRewards;

        public OfferShopDiamondModifier(IOffer offer, int diamondId, ResourcesCollection totalRewards)
        {
            _offer = offer;
            _diamondId = diamondId;
            _totalRewards = totalRewards;
        }

        public void Purchase()
        {
            Main.Instance.Session.Offers.PurchaseOffer(_offer);
        }

        public RealPurchase GetPurchase()
        {
            return _offer.GetPurchase();
        }

        public int GetDiamondId()
        {
            return _diamondId;
        }

        public int GetTotalDiamonds()
        {
            // Only the DIAMOND entry of the rewards collection passed at construction is read.
            return _totalRewards[ResourceType.DIAMOND];
        }
    }
}
