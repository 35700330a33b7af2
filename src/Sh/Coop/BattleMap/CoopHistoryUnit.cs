/*
 * Represents a unit at some point in the coop history: the current health is fixed when the object
 * is built, and everything else is read through to the wrapped unit. Stats come from a
 * CoopUnitStatsWrapper, which overrides only HEALTH, so GetStats and GetCurrentHealth agree on the
 * given health. GetMaxHealth still comes from the wrapped unit. Dispose has nothing to release
 * because no event is subscribed.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Coop.BattleMap
{
    public class CoopHistoryUnit : ICoopUnit
    {
        private readonly ICoopUnit _original;
        private readonly IUnitStatsProvider _stats;
        
        private readonly LockableVoidEvent _updated = new LockableVoidEvent();

        public CoopHistoryUnit(ICoopUnit original, int currentHealth)
        {
            _original = original;
            // The wrapper is built once. Health stays at the constructor value for the life of
            // this object, while other current stats are still read from the original's provider
            // on every query.
            _stats = new CoopUnitStatsWrapper(_original.GetStats(), currentHealth);
        }
        
        public LockableVoidEvent Updated => _updated;

        public int GetId()
        {
            return _original.GetId();
        }

        public BattleClassType GetBattleClass()
        {
            return _original.GetBattleClass();
        }

        public string GetName()
        {
            return _original.GetName();
        }

        public IUnitStatsProvider GetStats()
        {
            return _stats;
        }

        public int GetPower()
        {
            return _original.GetPower();
        }

        public int GetCurrentHealth()
        {
            // Reads back the health given to the constructor, in the form stored by the wrapper,
            // not the original's current health.
            return _stats.GetCurrent(UnitStat.HEALTH).ExactInt();
        }

        public int GetMaxHealth()
        {
            // Maximum health comes from the original, so a snapshot built with 30 can report 30
            // out of the original's maximum.
            return _original.GetMaxHealth();
        }

        public ICoopParticipant GetOwner()
        {
            return _original.GetOwner();
        }

        public BattleUnit AsBattleUnit()
        {
            return _original.AsBattleUnit();
        }

        public IList<AbilityEntry> GetAbilities()
        {
            return _original.GetAbilities();
        }

        public void Dispose()
        {
        }
    }
}
