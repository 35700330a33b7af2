/*
 * Carousel over squad item infos, with the enum that says which content variant an item shows.
 */
using System;

namespace Sh.UnityUI.Dialogs.ClanWars.Squads
{
    public class ClanWarSquadsCarousel : BaseCarousel<IClanWarSquadCarouselItemInfo, ClanWarSquadCarouselItem>
    {
        [Serializable]
        public enum ClanWarSquadCarouselItemType
        {
            Empty,
            Filled,
            Editable
        }
    }
}
