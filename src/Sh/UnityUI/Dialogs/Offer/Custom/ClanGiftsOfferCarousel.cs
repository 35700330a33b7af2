/*
 * Carousel of shop good entities shown as ClanGiftsOfferCarouselItem views, with all of its
 * behaviour inherited from BaseCarousel.
 */
using UnityEngine;

using Sh;
using UnityEngine.UI;
using Sh.UnityUI;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.Offer.Custom
{
    public class ClanGiftsOfferCarousel : BaseCarousel<IShopGoodEntity, ClanGiftsOfferCarouselItem>
    {
    }
}
