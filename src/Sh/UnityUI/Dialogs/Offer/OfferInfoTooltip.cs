/*
 * Fills the tooltip with one room panel per room in the given data, each panel spawned under the
 * rooms container and initialized from its RoomInfo.
 */
using Sh.Offers.Logic;
using Sh.Rooms;
using Sh.UI;
using Sh.UnityUI.Tooltips;
using UnityEngine;

namespace Sh.UnityUI.Dialogs.Offer
{
    public class OfferInfoTooltip : BaseTooltip
    {
        [SerializeField] private Transform _roomsContent;
        [SerializeField] private OfferInfoTooltipRoomPanel _roomPanelPrefab;

        public void Init(OfferInfoTooltipData data)
        {
            // Old panels are removed first, so calling Init again replaces the list instead of
            // appending to it.
            _roomsContent.DestroyChildren();

            foreach (OfferInfoTooltipData.RoomInfo info in data.Rooms)
            {
                OfferInfoTooltipRoomPanel slot = Instantiate(_roomPanelPrefab, _roomsContent, false);
                slot.Init(info);
            }
        }
    }
}
