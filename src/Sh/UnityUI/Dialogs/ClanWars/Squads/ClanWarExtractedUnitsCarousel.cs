/*
 * Specializes the generic carousel for extracted-squad infos and their item views.
 */
namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarExtractedUnitsCarousel : BaseCarousel<ClanWarExtractedSquadItemInfo, ClanWarExtractedSquadCarouselItem>
    {
    }
}
