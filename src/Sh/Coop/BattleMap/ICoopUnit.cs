/*
 * Declares a co-op unit: id, battle class, name, stats provider, power, health, abilities and
 * owning participant. Its Updated event is a lockable void event. AsBattleUnit exposes it as a
 * BattleUnit, and the unit has its own Dispose.
 */
using JetBrains.Annotations;
using Sh.Settings;
using Sh.Units.Stats;
using Sh.ServerInteraction;
using System.Collections.Generic;

namespace Sh.Coop.BattleMap
{
    public interface ICoopUnit
    {
        LockableVoidEvent Updated { get; }

        int GetId();

        BattleClassType GetBattleClass();

        string GetName();

        IUnitStatsProvider GetStats();

        int GetPower();

        int GetCurrentHealth();

        int GetMaxHealth();

        ICoopParticipant GetOwner();

        BattleUnit AsBattleUnit();

        IList<AbilityEntry> GetAbilities();

        void Dispose();
    }
}
