/*
 * Presents a unit as it currently stands in the coop history and keeps that view current. The
 * constructor asks the history which unit stands for the given original and stores the answer.
 * Every ICoopUnit query is forwarded to that stored unit. Each OnHistoryChanged notification asks
 * the history again, and Updated is raised only when a different object comes back. Dispose has to
 * be called to remove the history subscription.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap.History;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units.Stats;

namespace Sh.Coop.BattleMap
{
    public class CoopActualUnit : ICoopUnit
    {
        private readonly ICoopHistory _history;
        /// <summary>
        /// The unit that every query is forwarded to; TryUpdateState replaces it and nothing else
        /// does.
        /// </summary>
        private ICoopUnit _actualUnit;
        private readonly CoopOriginalUnit _original;
        private readonly LockableVoidEvent _updated = new LockableVoidEvent();

        private IList<AbilityEntry> _abilities;
        private int? _power;

        public CoopActualUnit(ICoopHistory history, CoopOriginalUnit original)
        {
            _history = history;
            _original = original;
            // A C# event keeps its subscribers alive and keeps calling them, so this instance
            // stays reachable from the history until Dispose removes the handler.
            _history.OnHistoryChanged += TryUpdateState;
            _actualUnit = _history.GetUnit(_original);
        }
        
        public LockableVoidEvent Updated => _updated;

        public void Dispose()
        {
            _history.OnHistoryChanged -= TryUpdateState;
        }

        public int GetId()
        {
            return _actualUnit.GetId();
        }

        public BattleClassType GetBattleClass()
        {
            return _actualUnit.GetBattleClass();
        }

        public string GetName()
        {
            return _actualUnit.GetName();
        }

        public IUnitStatsProvider GetStats()
        {
            return _actualUnit.GetStats();
        }

        public int GetPower()
        {
            return _actualUnit.GetPower();
        }

        public int GetCurrentHealth()
        {
            return _actualUnit.GetCurrentHealth();
        }

        public int GetMaxHealth()
        {
            return _actualUnit.GetMaxHealth();
        }

        public ICoopParticipant GetOwner()
        {
            return _actualUnit.GetOwner();
        }

        public BattleUnit AsBattleUnit()
        {
            return _actualUnit.AsBattleUnit();
        }

        public IList<AbilityEntry> GetAbilities()
        {
            return _actualUnit.GetAbilities();
        }

        /// <summary>
        /// Called on every history change, including changes that involve other units.
        /// </summary>
        private void TryUpdateState()
        {
            var newActualUnit = _history.GetUnit(_original);
            // The check compares references, not contents. If the history hands back the same
            // instance, listeners are not notified. A new instance counts as a change even when
            // its values match the old one.
            if (!ReferenceEquals(_actualUnit, newActualUnit))
            {
                _actualUnit = newActualUnit;
                Updated.Call();
            }
        }
    }
}
