/*
 * Holds a unit's base stats, current stats and stat modifiers, and derives modified maxima from
 * them on demand. Each mutator marks the state dirty, and most also fire OnChanged. Readers of
 * current or modified values call RecalculateIfDirty, which rebuilds the maxima from base plus all
 * modifiers, copies maxima into current for stats without a current value, and clamps current to
 * the maxima. Factories load base and current maps from server data and gather modifiers from
 * equipment and item lists.
 */
using System.Collections.Generic;
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh.Units.Stats
{
    public class UnitStats : IUnitStatsProvider
    {
        /// <summary>
        /// Maps production stats to the resource each one produces; IsProduction and
        /// GetSuitableResourceType read only this table.
        /// </summary>
        private static readonly Dictionary<UnitStat, ResourceType> StatToResource = new Dictionary<UnitStat, ResourceType>()
        {
            {UnitStat.TREASURER, ResourceType.GOLD},
            {UnitStat.COOK, ResourceType.FOOD},
            {UnitStat.CARPENTER, ResourceType.WOOD},
            {UnitStat.BLACKSMITH, ResourceType.IRON},
            {UnitStat.SCRIBE, ResourceType.INK},
            {UnitStat.ALCHEMIST, ResourceType.MANA},
        };

        /// <summary>
        /// The base map; _maxWithModifiers is derived from it and replaced on each recalculation.
        /// </summary>
        private UnitStatsMap _max;
        private UnitStatsMap _current;

        private UnitStatsMap _maxWithModifiers;
        private UnitStatModifierGroup _modifiers;

        /// <summary>
        /// Set by every change to base values, loaded maps or modifiers; cleared only in
        /// RecalculateIfDirty.
        /// </summary>
        private bool _dirty;
        private readonly LockableVoidEvent _onChanged;

        private readonly IDataHelperStat _statData;
        private UnitStatsHelper _helper;

        private UnitStats(IDataHelperStat statData)
        {
            _statData = statData;
            _onChanged = new LockableVoidEvent();
            _max = new UnitStatsMap(statData);
            _current = new UnitStatsMap(statData);
            _maxWithModifiers = new UnitStatsMap(statData);
            _modifiers = new UnitStatModifierGroup();
            // Starts dirty so the first read builds the derived maps.
            SetDirty();
        }

        public static UnitStats CreateDefault(IDataHelperStat statData)
        {
            return new UnitStats(statData);
        }

        /// <summary>
        /// Slot equipment and default items are expanded to full parameters, gemstones included,
        /// before becoming modifiers, and explicit modifiers sent with the unit are converted one
        /// by one. The OnChanged fired by AddModifiers here runs before any subscriber can exist.
        /// </summary>
        public static UnitStats CreateFromBattleUnit(Sh.ServerInteraction.BattleUnit entry, IDataHelperStat statData, DataHelperGemstones gemstonesData)
        {
            var statsProvider = new UnitStats(statData);
            statsProvider.LoadBaseValues(entry.BaseStatsList);
            statsProvider.LoadCurrentValues(entry.BattleStatsList);

            var modifiers = new List<UnitStatModifier>();
            foreach (var unitSlot in entry.SlotsList)
            {
                var parameters = DataHelperEquipment.GetFullEquipmentParameters(unitSlot.Equipment, gemstonesData);
                modifiers.AddRange(DataHelperStat.GetParametersStatModifiers(parameters));
            }

            foreach (var item in entry.DefaultItemsList)
            {
                var parameters = DataHelperEquipment.GetFullEquipmentParameters(item, gemstonesData);
                modifiers.AddRange(DataHelperStat.GetParametersStatModifiers(parameters));
            }

            foreach (var modifier in entry.StatModifiersList)
            {
                modifiers.Add(DataHelperStat.StatValueModifierToUnitStatModifier(modifier));
            }

            statsProvider.AddModifiers(modifiers);

            return statsProvider;
        }

        /// <summary>
        /// Works like CreateFromBattleUnit, but reads current stats and base equipment and has no
        /// explicit modifier list.
        /// </summary>
        public static UnitStats CreateFromEntry(UnitEntry entry, IDataHelperStat statData, DataHelperGemstones gemstonesData)
        {
            var statsProvider = new UnitStats(statData);
            statsProvider.LoadBaseValues(entry.BaseStatsList);
            statsProvider.LoadCurrentValues(entry.CurrentStatsList);

            var modifiers = new List<UnitStatModifier>();
            foreach (var unitSlot in entry.SlotsList)
            {
                var parameters = DataHelperEquipment.GetFullEquipmentParameters(unitSlot.Equipment, gemstonesData);
                modifiers.AddRange(DataHelperStat.GetParametersStatModifiers(parameters));
            }

            foreach (var item in entry.BaseEquipmentsList)
            {
                var parameters = DataHelperEquipment.GetFullEquipmentParameters(item, gemstonesData);
                modifiers.AddRange(DataHelperStat.GetParametersStatModifiers(parameters));
            }

            statsProvider.AddModifiers(modifiers);

            return statsProvider;
        }

        public LockableVoidEvent OnChanged
        {
            get { return _onChanged; }
        }

        public void SetDirty()
        {
            _dirty = true;
        }

        /// <summary>
        /// value counts whole units and is scaled with the stat's scale, so 5 at scale 2 becomes
        /// 500.
        /// </summary>
        public void DeltaCurrent(UnitStat stat, int value, bool clamp)
        {
            DeltaCurrent(stat, ParameterValue.Create(_statData, stat, value), clamp);
        }

        /// <summary>
        /// Stats without a current value mirror the maxima, so a delta on them is refused with an
        /// error. Without clamp, current may exceed the modified maximum until the state is next
        /// marked dirty and recalculated.
        /// </summary>
        public void DeltaCurrent(UnitStat stat, ParameterValue value, bool clamp)
        {
            var description = _statData.GetUnitStatDescription(stat);

            if (!description.HasCurrent)
            {
                PortableLog.Error(stat + " does not have current value");
                return;
            }

            _current.Set(stat, _current.Get(stat) + value);

            if (clamp)
            {
                // Recalculating first ensures the cap reflects the latest base values and
                // modifiers.
                RecalculateIfDirty();
                Clamp(_current, _maxWithModifiers, stat);
            }
            DispatchChanges();
        }

        public void DeltaBase(UnitStat stat, int value)
        {
            DeltaBase(stat, ParameterValue.Create(_statData, stat, value));
        }

        /// <summary>
        /// Base values are clamped to the described range at once, while modified maxima are
        /// rebuilt lazily on the next read.
        /// </summary>
        private void DeltaBase(UnitStat stat, ParameterValue value)
        {
            _max.Set(stat, _max.Get(stat) + value);
            _max.ClampWithStatDescription(stat);
            SetDirty();
            DispatchChanges();
        }

        /// <summary>
        /// Clamps to the described range first, then caps at the maximum, so current 120 with cap
        /// 100 becomes 100.
        /// </summary>
        private static void Clamp(UnitStatsMap current, UnitStatsMap cap, UnitStat stat)
        {
            current.ClampWithStatDescription(stat);
            current.Set(stat, ParameterValue.Min(cap.Get(stat), current.Get(stat)));
        }


        public void AddModifiers(IList<UnitStatModifier> modifiersToAdd)
        {
            _modifiers.AddRange(modifiersToAdd);
            SetDirty();
            DispatchChanges();
        }

        /// <summary>
        /// List removal drops one equal entry per call, so a modifier added twice must be removed
        /// twice.
        /// </summary>
        public void RemoveModifiers(IList<UnitStatModifier> modifiersToRemove)
        {
            foreach (var modifier in modifiersToRemove)
            {
                _modifiers.Remove(modifier);
            }

            SetDirty();
            DispatchChanges();
        }

        /// <summary>
        /// The order matters: maxima come first, then static currents are copied from them, then
        /// clamping runs, so stats without a current value equal their maxima and the others do not
        /// exceed them.
        /// </summary>
        private void RecalculateIfDirty()
        {
            if (!_dirty)
                return;

            _dirty = false;

            _maxWithModifiers = _max.Clone();
            
            // The health correction is turned on here, unlike in ScaledUnitStats.
            StatModifiersApplicator.Create(_modifiers.GetList(), _statData, true).Apply(ref _maxWithModifiers);

            FillCurrentValuesForStaticStats();
            ClampStats(_current, _maxWithModifiers);
        }

        /// <summary>
        /// Overwrites current with the modified maximum for every stat that has no current value,
        /// on each recalculation.
        /// </summary>
        private void FillCurrentValuesForStaticStats()
        {
            var stats = _maxWithModifiers.GetKeys();

            foreach (var stat in stats)
            {
                var unitStatDescription = _statData.GetUnitStatDescription(stat);
                if (unitStatDescription.HasCurrent)
                {
                    continue;
                }

                _current.Set(stat, _maxWithModifiers.Get(stat));
            }
        }

        /// <summary>
        /// Walks the keys of the map being clamped and caps each one against the same key in cap.
        /// </summary>
        private static void ClampStats(UnitStatsMap stats, UnitStatsMap cap)
        {
            var keys = stats.GetKeys();
            foreach (var stat in keys)
            {
                Clamp(stats, cap, stat);
            }
        }

        /// <summary>
        /// The helper is created once and reused.
        /// </summary>
        public UnitStatsHelper Helper()
        {
            return _helper ?? (_helper = new UnitStatsHelper(this));
        }

        private void DispatchChanges()
        {
            _onChanged.Call();
        }

        /// <summary>
        /// Reads the current map as stored, without calling RecalculateIfDirty first.
        /// </summary>
        public IEnumerable<Sh.Settings.UnitStatValue> GetCurrentStatValues()
        {
            return _current.ConvertToStatValue();
        }

        public ParameterValue GetCurrent(UnitStat stat)
        {
            RecalculateIfDirty();
            return _current.Get(stat);
        }

        public ParameterValue GetBaseWithModifiers(UnitStat stat)
        {
            RecalculateIfDirty();
            return _maxWithModifiers.Get(stat);
        }

        public UnitStatsMap GetBaseWithModifiersList()
        {
            RecalculateIfDirty();
            return _maxWithModifiers.Clone();
        }

        public IEnumerable<Sh.Settings.UnitStatValue> GetBaseStatValues()
        {
            return _max.ConvertToStatValue();
        }

        /// <summary>
        /// No recalculation is needed because the base map is never derived.
        /// </summary>
        public ParameterValue GetBase(UnitStat stat)
        {
            return _max.Get(stat);
        }

        /// <summary>
        /// Replaces the whole base map, so stats missing from the list are dropped; it fires no
        /// OnChanged.
        /// </summary>
        public void LoadBaseValues(IList<Sh.Settings.UnitStatValue> baseStatsList)
        {
            _max = UnitStatsMap.CreateFromData(baseStatsList, _statData);
            SetDirty();
        }

        public void LoadCurrentValues(IList<Sh.Settings.UnitStatValue> currentStatsList)
        {
            _current = UnitStatsMap.CreateFromData(currentStatsList, _statData);
            SetDirty();
        }

        /// <summary>
        /// FIGHTER is always reported as present, even when it is absent from the base map.
        /// </summary>
        public bool Contains(UnitStat stat)
        {
            return stat == UnitStat.FIGHTER || _max.Contains(stat);
        }

        /// <summary>
        /// Each group owns its own list copied from the input, so Clone gives an independent list.
        /// </summary>
        private class UnitStatModifierGroup
        {
            private readonly List<UnitStatModifier> _modifiers;

            public UnitStatModifierGroup(IList<UnitStatModifier> modifiers)
            {
                _modifiers = modifiers != null ? new List<UnitStatModifier>(modifiers) : new List<UnitStatModifier>();
            }


            public UnitStatModifierGroup() : this(null)
            {
            }

            /// <summary>
            /// Returns the live list; StatModifiersApplicator copies it before use.
            /// </summary>
            public IList<UnitStatModifier> GetList()
            {
                return _modifiers;
            }

            public void AddRange(IList<UnitStatModifier> modifiers)
            {
                _modifiers.AddRange(modifiers);
            }

            public void Remove(UnitStatModifier modifier)
            {
                _modifiers.Remove(modifier);
            }

            public UnitStatModifierGroup Clone()
            {
                return new UnitStatModifierGroup(_modifiers);
            }
        }

        public static bool IsProduction(UnitStat stat)
        {
            return StatToResource.ContainsKey(stat);
        }

        /// <summary>
        /// Only valid where IsProduction is true, because the dictionary indexer throws for other
        /// stats.
        /// </summary>
        public static ResourceType GetSuitableResourceType(UnitStat stat)
        {
            return StatToResource[stat];
        }

        /// <summary>
        /// Copies current and base values, but copies modifiers only when asked, so otherwise the
        /// clone has none and no OnChanged subscribers. Recalculating at once clamps the copied
        /// current to the clone's maxima: a current health of 150 against a base-only maximum of
        /// 100 becomes 100.
        /// </summary>
        public UnitStats Clone(bool withModifiers)
        {
            UnitStats result = new UnitStats(_statData);
            
            result._current = _current.Clone();
            result._max = _max.Clone();
            
            if (withModifiers)
            {
                result._modifiers = _modifiers.Clone();
            }
            result.RecalculateIfDirty();
            return result;
        }
    }
}
