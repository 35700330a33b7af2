/*
 * Extends offer-page content with an offer's identity, activation time, purchase, auto-apply and
 * dialog rules, per-diamond shop modifier and purchase action.
 */
using JetBrains.Annotations;
using Sh.News;
using Sh.ServerInteraction;

namespace Sh.Offers
{
    public interface IOffer : IOfferPageContent
    {
        int GetId();
        int GetActivationTime();
        RealPurchase GetPurchase();

        /// <summary>
        /// May return null, so callers must check the result.
        /// </summary>
        [CanBeNull]
        IShopGoodEntity GetFakeShopGood();

        /// <summary>
        /// May return null for a given notification and applied state.
        /// </summary>
        [CanBeNull]
        INewsMessage GetNewsMessage(Notification notification, bool offerWasApplied);
        
        bool ShouldAutoApply();
        void Apply();
        bool CanAutoShowInDialog();
        OfferShopDiamondModifier GetShopDiamondModifier(int diamondId);
        string GetCloseConfirmIcon();
        void Purchase();
    }
}
