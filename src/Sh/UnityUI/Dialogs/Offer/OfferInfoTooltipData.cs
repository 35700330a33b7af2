/*
 * Holds what an offer info tooltip shows: a read-only list of rooms, each with its room, the grade
 * the offer brings it to and the sub-upgrades to list under it, all set once through the
 * constructors.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Sh.Offers.Logic;
using Sh.Rooms;

namespace Sh.UnityUI.Dialogs.Offer
{
    public class OfferInfoTooltipData
    {
        public readonly ReadOnlyCollection<RoomInfo> Rooms;

        public OfferInfoTooltipData(ReadOnlyCollection<RoomInfo> rooms)
        {
            Rooms = rooms;
        }

        public class RoomInfo
        {
            public readonly RoomBase Room;
            public readonly IEnumerable<IImprovableByOfferRoomContent> SubUpgrades;
            public readonly int TargetGrade;

            public RoomInfo(RoomBase room, int targetGrade, IEnumerable<IImprovableByOfferRoomContent> subUpgrades)
            {
                Room = room;
                TargetGrade = targetGrade;
                SubUpgrades = subUpgrades;
            }
        }
    }
}
