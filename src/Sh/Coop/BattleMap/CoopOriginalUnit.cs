/*
 * Builds a coop unit from server data, which the history and info views can then read from. Stats
 * are computed once from the server's battle unit, the stat data and the gemstone data, then
 * wrapped so that current health starts at the modified maximum. Battle class is resolved once in
 * the constructor. Power and the ability list are worked out on first request and cached for later
 * calls. Identity, name and owner come straight from the constructor arguments.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;

namespace Sh.Coop.BattleMap
{
    public class CoopOriginalUnit : ICoopUnit
    {
        private readonly ICoopParticipant _owner;
        private readonly CoopUnitStatsWrapper _baseStats;
        private readonly CoopUnit _serverData;
        private readonly BattleClassType _battleClass;

        private readonly LockableVoidEvent _updated = new LockableVoidEvent();
        private IList<AbilityEntry> _abilities;
        private int? _power;

        public CoopOriginalUnit(ICoopParticipant owner, CoopUnit serverData)
        {
            _owner = owner;
            _serverData = serverData;
            var baseStats = UnitStats.CreateFromBattleUnit(serverData.Unit, DataHelper.StatData, DataHelper.Gemstones);
            // Current health is seeded from the base-with-modifiers HEALTH value, so a freshly
            // built unit reports itself at full health. This class never calls SetHealth
            // afterwards.
            _baseStats = new CoopUnitStatsWrapper(baseStats, baseStats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt());
            _battleClass = UnitEntryHelper.GetBattleClass(serverData.Unit);
        }
        
        public LockableVoidEvent Updated => _updated;

        public void Dispose()
        {
        }

        public int GetId()
        {
            return _serverData.Id;
        }

        public BattleClassType GetBattleClass()
        {
            return _battleClass;
        }

        public string GetName()
        {
            return _serverData.Unit.Name;
        }

        public IUnitStatsProvider GetStats()
        {
            return _baseStats;
        }

        public int GetPower()
        {
            // The power calculator runs only on the first call; the nullable field then holds the
            // result, and later calls return it even if the battle unit has since changed.
            return _power ?? (_power = new BattleUnitPowerCalculator(AsBattleUnit(), DataHelper.BattleDataProvider).Calculate()).Value;
        }

        public int GetCurrentHealth()
        {
            return _baseStats.GetCurrent(UnitStat.HEALTH).ExactInt();
        }

        public int GetMaxHealth()
        {
            return _baseStats.GetBaseWithModifiers(UnitStat.HEALTH).ExactInt();
        }

        public ICoopParticipant GetOwner()
        {
            return _owner;
        }

        public BattleUnit AsBattleUnit()
        {
            return _serverData.Unit;
        }

        public IList<AbilityEntry> GetAbilities()
        {
            // The ability list is built on first call: empty slots are skipped, the parameters of
            // every equipped item are flattened into one sequence, only ABILITY_PARAMETER entries
            // are kept, and each one's AbilityEntry extension is read. For example, one empty slot
            // plus an item with three parameters, one of them an ability, gives a one-element
            // list. An empty result is still a non-null list, so it is cached too. Every caller
            // gets the same list instance.
            return _abilities ?? 
                   (_abilities = AsBattleUnit()
                        .SlotsList
                        .Where(s => s.Equipment != null)
                        .SelectMany(s => s.Equipment.ParametersList)
                        .Where(p => p.Type == ParameterEntry.Types.Type.ABILITY_PARAMETER)
                        .Select(p => p.GetExtension(AbilityParameterEntry.Ext).AbilityEntry)
                        .ToList());
        }
    }
}
