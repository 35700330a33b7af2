/*
 * Carousel of squad spells that links restored items to itself and decides which items get a
 * separator.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSpellManagementCarousel : BaseCarousel<CrusadeSpellManagementCarouselItemData, CrusadeSpellManagementCarouselItem>
    {
        public bool IsShowSeparatorNeeded(CrusadeSpellManagementCarouselItemData item)
        {
            // Only the first item goes without a separator; an item missing from the list gives
            // index -1 and also gets none.
            int index = GetDataList().IndexOf(item);
            return index > 0;
        }

        protected override void PrepareRestoredElement(CarouselItem<CrusadeSpellManagementCarouselItemData> element)
        {
            (element as CrusadeSpellManagementCarouselItem).SetOwner(this);
        }
    }
}
