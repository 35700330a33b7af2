/*
 * Holds one character's squad placement in a clan war: the point and slot it occupies and the ids
 * of points it may go to. The values come from the server message or from explicit values, and
 * only placement can change, through SetRemoved.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh.Clans.ClanWars
{
    public class ClanWarSquadInfo
    {
        private readonly int _characterId;
        private int _pointId;
        private int _slotIndexId;
        private readonly IList<int> _suitablePoints;

        public ClanWarSquadInfo(ClanWarSquad squad)
        {
            _characterId = squad.CharacterId;
            _pointId = squad.PointId;
            _slotIndexId = squad.SlotId;
            _suitablePoints = squad.SuitablePointsList;
        }

        public ClanWarSquadInfo(int characterId, int pointId, int slotIndexId, IList<int> suitablePoints)
        {
            _characterId = characterId;
            _pointId = pointId;
            _slotIndexId = slotIndexId;
            _suitablePoints = suitablePoints;
        }

        public int CharacterId
        {
            get { return _characterId; }
        }

        public int PointId
        {
            get { return _pointId; }
        }

        public int SlotIndexId
        {
            get { return _slotIndexId; }
        }

        public IList<int> SuitablePoints
        {
            get { return _suitablePoints; }
        }

        /// <summary>
        /// The copy gets the same suitable-points list object, not a new list.
        /// </summary>
        public ClanWarSquadInfo Clone()
        {
            return new ClanWarSquadInfo(_characterId, _pointId, _slotIndexId, _suitablePoints);
        }

        /// <summary>
        /// Marks the squad as not placed, using -1 for both the point and the slot.
        /// </summary>
        public void SetRemoved()
        {
            _pointId = -1;
            _slotIndexId = -1;
        }
    }
}
