/*
 * Checks that each triggered ability on unit 1 fires on the same battle tick as its trigger.
 * _pairs links each trigger id to an ability id. ExecuteTest looks up the ability unit 1 is
 * currently casting and marks a trigger as cast along with its time. When the paired ability
 * appears, its trigger must already be cast and the two times must match. OnTimeOut passes the
 * test only if the ability of every pair was cast.
 */
using System.Collections.Generic;
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class TriggerAbilityTypeTest : BattleTestCase
    {
        private List<AbilityPair> _pairs = new List<AbilityPair>();

        private int _currentAbilityId;

        public TriggerAbilityTypeTest()
        {
        }


        protected override void SetTestDescription()
        {
            TestDescription = "Абилки type-триггером должны триггериться по соответствующим триггерам";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770057,7770058, 7770059, 7770060, 7770061, 7770062");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void SetAdditionalData()
        {
            // Sets the timeout to 60 seconds after the battle time at setup, replacing any earlier
            // timeout.
            TestTimeOut = GetBattleTime() + 60.0d;
            // Each pair is built with the trigger id first and the ability id second.
            _pairs.Add(new AbilityPair(7770057, 7770058)); //triggerId, AbilityId
            _pairs.Add(new AbilityPair(7770060, 7770059)); //triggerId, AbilityId
            _pairs.Add(new AbilityPair(7770062, 7770061)); //triggerId, AbilityId
        }
        protected override void OnTimeOut()
        {
            foreach (var pair in _pairs)
            {
                if (!pair.AbilityCasted)
                {
                    Finish(false, $"{pair.AbilityId} не стриггерилась");
                    return;
                }
            }
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            if (GetCurrentUnitAbility(1, out _currentAbilityId))
            {
                // Find returns the first pair that names the id in either role, or null. Abilities
                // outside the pairs are ignored.
                var processedPair = _pairs.Find(p => p.TriggerId == _currentAbilityId || p.AbilityId == _currentAbilityId);
                if (processedPair != null)
                {
                    // Only the first trigger cast is recorded, so later casts of the trigger keep
                    // the original time.
                    if (processedPair.TriggerId == _currentAbilityId && !processedPair.TriggerCasted)
                    {
                        processedPair.SetTriggered(GetBattleTime());
                    }
                    if (processedPair.AbilityId == _currentAbilityId)
                    {
                        if (!processedPair.TriggerCasted)
                        {
                            Finish(false, $"{processedPair.AbilityId} отработала без триггера {processedPair.TriggerId}");
                            return;
                        }
                        // The times must be exactly equal. A trigger at 6.2 with the ability at
                        // 6.2 passes, while the ability at 6.3 fails.
                        if (GetBattleTime() != processedPair.TriggerCastTime)
                        {
                            Finish(false, $"{processedPair.AbilityId} отработала слишком поздно после триггера: {GetBattleTime()}, {processedPair.TriggerCastTime}");
                            return;
                        }
                        processedPair.AbilityCasted = true;
                    }
                }
            }
        }
    }
}
