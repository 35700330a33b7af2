/*
 * Tracks which relic sits in which hero slot, keyed first by slot type and then by slot index.
 * Load rebuilds the whole map from the server's slot list, resolving each relic id through the
 * constellations; later calls place, remove and query relics in memory. HeroSlot identifies one
 * slot, with Invalid as the not-found result, and the comparer supplies equality for the slot-type
 * keys.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;
using Sh.Utils.Log;

namespace Sh.Heroes
{
    public class HeroSlots : IHeroSlots
    {
        /// <summary>
        /// An inner dictionary is created on first use for a slot type and is kept, possibly empty,
        /// after removals.
        /// </summary>
        private readonly Dictionary<SlotType, Dictionary<int, HeroConstellationRelic>> _slotTypeToSlotIndexToRelic;

        public HeroSlots()
        {
            _slotTypeToSlotIndexToRelic = new Dictionary<SlotType, Dictionary<int, HeroConstellationRelic>>(new HeroSlotTypeEqualityComparer());
        }

        public void Load(ServerInteraction.HeroView locationHero, IHeroConstellations constellations)
        {
            // Load replaces any prior state entirely rather than merging into it.
            _slotTypeToSlotIndexToRelic.Clear();

            foreach (ServerInteraction.RelicSlotEntry relicSlot in locationHero.RelicSlotsList)
            {
                IHeroConstellationItem item = constellations.GetItemById(relicSlot.RelicId);
                if (item == null)
                {
                    Logger.Error("HeroData.Load no relic for server relic id in slot");
                    continue;
                }
                
                HeroConstellationRelic relicItem = item.AsRelic();
                if (relicItem == null)
                {
                    Logger.Error("HeroData.Load server item is not placeable to slot");
                    continue;
                }

                // The slot type comes from the relic's own settings, not from the server entry; if
                // two entries share a type and index, the later one wins.
                SlotType slotType = relicItem.GetSlotType();
                if (!_slotTypeToSlotIndexToRelic.ContainsKey(slotType))
                {
                    _slotTypeToSlotIndexToRelic[slotType] = new Dictionary<int, HeroConstellationRelic>();
                }
                    
                _slotTypeToSlotIndexToRelic[slotType][relicSlot.SlotIndex] = relicItem;
            }
        }

        public HeroConstellationRelic GetRelicInSlot(HeroSlot slot)
        {
            Dictionary<int, HeroConstellationRelic> slotIndexToRelic;
            // Returns null when either the slot type or the index has no entry.
            if (!_slotTypeToSlotIndexToRelic.TryGetValue(slot.SlotType, out slotIndexToRelic))
            {
                return null;
            }

            HeroConstellationRelic itemInSlot;
            return !slotIndexToRelic.TryGetValue(slot.SlotIndex, out itemInSlot) ? null : itemInSlot;
        }

        public ReadOnlyCollection<HeroConstellationRelic> GetAllRelicsInSlots()
        {
            var result = new List<HeroConstellationRelic>();

            foreach (var slotTypeToRelicsPair in _slotTypeToSlotIndexToRelic)
            {
                result.AddRange(slotTypeToRelicsPair.Value.Select(indexToRelicPair => indexToRelicPair.Value));
            }

            return result.AsReadOnly();
        }

        public bool IsItemInSlot(int itemId, out HeroSlot slot)
        {
            foreach (var slotTypeToRelicPair in _slotTypeToSlotIndexToRelic)
            {
                foreach (var slotIndexToRelicPair in slotTypeToRelicPair.Value)
                {
                    // Matches on the base item's id, scanning slots in turn and returning the
                    // first hit; null entries are skipped.
                    if (slotIndexToRelicPair.Value != null && slotIndexToRelicPair.Value.GetBaseItem().GetId() == itemId)
                    {
                        slot = new HeroSlot(slotTypeToRelicPair.Key, slotIndexToRelicPair.Key);
                        return true;
                    }
                }
            }

            slot = HeroSlot.Invalid;
            return false;
        }

        public bool HasFreeSlot(SlotType slotType, out HeroSlot slot)
        {
            // Indices are tried from 0 up to the configured count minus one, so the lowest free
            // index wins. Example: a count of 3 with indices 0 and 1 filled yields index 2; a
            // count of 0 or less yields Invalid at once.
            int maxCount = DataHelper.Heroes.GetSlotsCount(slotType);
            if (maxCount <= 0)
            {
                slot = HeroSlot.Invalid;
                return false;
            }

            for (int slotIndex = 0; slotIndex < maxCount; slotIndex++)
            {
                slot = new HeroSlot(slotType, slotIndex);
                if (GetRelicInSlot(slot) == null)
                {
                    return true;
                }
            }

            slot = HeroSlot.Invalid;
            return false;
        }

        public void RemoveItemFromSlot(int itemId)
        {
            HeroSlot slot;
            if (!IsItemInSlot(itemId, out slot))
            {
                Logger.Error("HeroSlots.RemoveItemFromSlot item is not in slot");
                return;
            }
            
            // The inner dictionary for this type exists here, because IsItemInSlot only finds
            // items stored inside one.
            _slotTypeToSlotIndexToRelic[slot.SlotType].Remove(slot.SlotIndex);
        }

        public void SetItemToSlot(HeroConstellationRelic item, int slotIndex)
        {
            if (!_slotTypeToSlotIndexToRelic.ContainsKey(item.GetSlotType()))
            {
                _slotTypeToSlotIndexToRelic[item.GetSlotType()] = new Dictionary<int, HeroConstellationRelic>();
            }

            // Any relic already at this index of the relic's slot type is replaced.
            _slotTypeToSlotIndexToRelic[item.GetSlotType()][slotIndex] = item;
        }
    }

    public struct HeroSlot
    {
        public readonly SlotType SlotType;
        public readonly int SlotIndex;

        public HeroSlot(SlotType slotType, int slotIndex)
        {
            SlotType = slotType;
            SlotIndex = slotIndex;
        }

        /// <summary>
        /// Built anew on each access, with the DEFAULT type and index -1.
        /// </summary>
        public static HeroSlot Invalid => new HeroSlot(SlotType.DEFAULT, -1);
    }

    /// <summary>
    /// Supplies equality for the slot-type dictionary keys: == for comparison and the value's own
    /// GetHashCode for hashing.
    /// </summary>
    public class HeroSlotTypeEqualityComparer : IEqualityComparer<SlotType>
    {
        public bool Equals(SlotType x, SlotType y)
        {
            return x == y;
        }

        public int GetHashCode(SlotType slotType)
        {
            return slotType.GetHashCode();
        }
    }
}
