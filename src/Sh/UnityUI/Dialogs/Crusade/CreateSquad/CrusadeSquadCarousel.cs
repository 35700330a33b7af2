/*
 * Stores a refresh callback and hands it, with itself as owner, to each restored item, so the
 * item's unit dialog can list this carousel's units and refresh on close.
 */
using System;

namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    public class CrusadeSquadCarousel : BaseCarousel<CrusadeSquadUnitCarouselItemData, CrusadeSquadCarouselItem>
    {
        private Action _onRefresh;   

        protected override void PrepareRestoredElement(CarouselItem<CrusadeSquadUnitCarouselItemData> element)
        {
            var item = element as CrusadeSquadCarouselItem;
            item.SetOwner(this);
            item.SetRefreshAction(_onRefresh);
        }

        public void SetRefreshAction(Action onRefresh)
        {
            _onRefresh = onRefresh;
        }
    }
}
