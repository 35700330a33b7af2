/*
 * Binds the generic carousel to crusade top item data and views.
 */
namespace Sh.UnityUI.Dialogs.Crusade.Components
{
    public class CrusadePeriodTopCarousel : BaseCarousel<CrusadePeriodTopCarouselItem.ItemData, CrusadePeriodTopCarouselItem>
    {
    }
}
