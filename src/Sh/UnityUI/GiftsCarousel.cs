/*
 * Carousel of inbound gifts that links each restored item back to itself and passes gift taking on
 * to the friends-gifts dialog.
 */
using Sh.ServerInteraction;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class GiftsCarousel : BaseCarousel<GiftsStateResponse.Types.InboundGift, GiftsCarouselItem>
    {
        [SerializeField] public FriendsGiftsDialog friendsGiftsDialog;

        /// <summary>
        /// Gives each restored item a reference to this carousel; the cast throws if the element is
        /// not a GiftsCarouselItem.
        /// </summary>
        protected override void PrepareRestoredElement(CarouselItem<GiftsStateResponse.Types.InboundGift> element)
        {
            GiftsCarouselItem castedElement = (GiftsCarouselItem) element;
            castedElement.giftsCarousel = this;
        }

        public int GetPlace(GiftsStateResponse.Types.InboundGift topEntry)
        {
            // Returns a one-based position in the data list; a gift not in the list gives 0
            // because IndexOf returns -1.
            return GetDataList().IndexOf(topEntry) + 1;
        }

        public void TakeGift(GiftsStateResponse.Types.InboundGift gift)
        {
            friendsGiftsDialog.TakeGift(gift, false);
        }
    }
}
