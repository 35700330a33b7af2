/*
 * Carousel of stored craft pieces that hands one click handler to each element it restores. The
 * handler is stored before the base Init runs, so it is already in place for any element prepared
 * from then on.
 */
namespace Sh.UnityUI.Craft
{
    using Sh.Storage;
    using System.Collections.Generic;

    public class SelectAdditionalCraftPieceCarousel : BaseCarousel<StoredCraftPiece, AdditionalCraftPieceCarouselItem>
    {
        private SelectAdditionalCraftPieceDialog.OnAdditionalCraftPieceClickedDelegate _onAdditionalCraftPieceClicked;

        public void Init(IList<StoredCraftPiece> data, SelectAdditionalCraftPieceDialog.OnAdditionalCraftPieceClickedDelegate onAdditionalCraftPieceClicked)
        {
            _onAdditionalCraftPieceClicked = onAdditionalCraftPieceClicked;
            this.Init(data);
        }

        protected override void PrepareRestoredElement(CarouselItem<StoredCraftPiece> element)
        {
            // The cast requires each element to be an AdditionalCraftPieceCarouselItem; any other
            // type throws here.
            var craftPieceElement = (AdditionalCraftPieceCarouselItem)element;
            craftPieceElement.InitOnClickHandler(_onAdditionalCraftPieceClicked);
        }

        public IEnumerable<AdditionalCraftPieceCarouselItem> GetItems()
        {
            // Only the items the base class reports as visible are returned.
            return this.GetVisibleItems();
        }
    }
}
