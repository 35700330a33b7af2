/*
 * Presents one defence type of an arsenal room as content an offer can improve, giving its level
 * change and icon; it never uses a spell slot.
 */
using System.Linq;
using Sh.Offers.Logic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Defence;
using Sh.Defence;
using UnityEngine;

namespace Sh.Rooms.Defence {
    public class ArsenalImprovableContent : IImprovableByOfferRoomContent {
        private readonly int _newLevel;
        private readonly int _currentLevel;
        private readonly DefenceType _defence;
        private readonly ArsenalRoom _room;

        public ArsenalImprovableContent(DefenceType defence, int currentLevel, int newLevel, ArsenalRoom room) {
            _newLevel = newLevel;
            _currentLevel = currentLevel;
            _defence = defence;
            _room = room;
        }

        public int GetNewLevel() {
            return _newLevel;
        }

        public bool HasOldLevel() {
            // A current level of 0 means the defence is not owned yet, so no old level is shown.
            return _currentLevel > 0;
        }

        public int GetOldLevel() {
            return _currentLevel;
        }

        public bool ShouldUseSpellSlot() {
            return false;
        }

        public Sprite GetIconSprite() {
            string iconFileName;

            var record = _room.GetDefenceType(_defence.Id);
            // An unlocked record shows the icon of its selected subtype; a locked or missing one
            // falls back to the first subtype listed for the defence type in the static defence
            // data.
            if (record != null && record.IsUnlocked().Available) {
                iconFileName = record.GetSelectedSubtype().Data.Icon;
            } else {
                iconFileName = DataHelper.DefenceData.GetSubtype(_defence.SubtypesList.FirstOrDefault()).Icon;
            }
            return Main.Instance.ResourcesManager.Icons.Get(iconFileName);
        }

        /// <summary>
        /// Fits a Comparison delegate and leaves the ordering to DefenceUITypeButtons.Sort, passing
        /// each defence and whether it already has a level.
        /// </summary>
        public static int Sort(ArsenalImprovableContent a, ArsenalImprovableContent b) {
            return DefenceUITypeButtons.Sort(a._defence, a.HasOldLevel(), b._defence, b.HasOldLevel());
        }
    }
}
