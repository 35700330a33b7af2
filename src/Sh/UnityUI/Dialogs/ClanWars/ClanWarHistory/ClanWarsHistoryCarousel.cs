/*
 * Carousel that shows clan war history entries as ClanWarsHistoryCarouselItem views.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.ClanWarHistory
{
    public class ClanWarsHistoryCarousel : BaseCarousel<ClanWarHistoryCarouselData, ClanWarsHistoryCarouselItem>
    {
    }
}
