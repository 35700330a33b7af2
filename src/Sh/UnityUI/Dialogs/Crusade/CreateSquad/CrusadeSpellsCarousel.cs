/*
 * Carousel of squad spell slots, with all behaviour inherited from BaseCarousel.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSpellsCarousel : BaseCarousel<CrusadeSpellsCarouselItemData, CrusadeSpellsCarouselItem>
    {
    }
}
