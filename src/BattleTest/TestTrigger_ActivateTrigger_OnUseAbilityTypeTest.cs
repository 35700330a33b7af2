/*
 * Checks that abilities bound by a type trigger fire together with their triggers on unit 1, the
 * only unit given abilities. Three pairs are registered. ExecuteTest records a trigger the first
 * time it is seen and requires its dependent ability at exactly that battle time. OnTimeOut passes
 * only if all dependent abilities were seen before the 60-unit deadline.
 */
using System.Collections.Generic;

namespace BattleTest {
    class TestTrigger_ActivateTrigger_OnUseAbilityTypeTest : BattleTestCase {

        int _currentAbilityId;
        /// <summary>
        /// The list is created at declaration, so SetAdditionalData only appends to it.
        /// </summary>
        List<AbilityPair> _pairs = new List<AbilityPair>();

        public TestTrigger_ActivateTrigger_OnUseAbilityTypeTest() : base() {}

        protected override void SetTestDescription() {
            TestDescription = "Абилки type-триггером должны триггериться по соответствующим триггерам";
        }

        protected override void SetBattleUnits() {
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770057,7770058, 7770059, 7770060, 7770061, 7770062");
            
            AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void SetAdditionalData() {
            // The deadline is relative to setup: if setup runs at battle time 3, the timeout falls
            // at 63.
            TestTimeOut = GetBattleTime() + 60;
            _pairs.Add(new AbilityPair(7770057, 7770058));
            _pairs.Add(new AbilityPair(7770060, 7770059));
            _pairs.Add(new AbilityPair(7770062, 7770061));
        }

        protected override void OnTimeOut() {
            foreach (var pair in _pairs) {
                if (!pair.AbilityCasted) {
                    Finish(false, string.Format("{0} не стриггерилась", pair.AbilityId));
                    return;
                }
            }

            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest() {
            if (GetCurrentUnitAbility(1, out _currentAbilityId)) {
                // A pair matches on either of its IDs; an ability ID that belongs to no pair is
                // ignored.
                var pair = _pairs.Find(p => p.TriggerId == _currentAbilityId || p.AbilityId == _currentAbilityId);

                if (pair != null) {
                    if (pair.TriggerId == _currentAbilityId && !pair.TriggerCasted) {
                        pair.SetTriggered(GetBattleTime());
                    }
                    if (pair.AbilityId == _currentAbilityId) {
                        // Seeing the dependent ability before its trigger fails the test at once,
                        // because order matters here.
                        if (!pair.TriggerCasted) {
                            Finish(false, string.Format("{0} отработала без триггера {1}", pair.AbilityId, pair.TriggerId));
                            return;
                        }
                        // Any gap between the two times, however small, counts as too late.
                        if (GetBattleTime() != pair.TriggerCastTime) {
                            Finish(false, string.Format("{0} отработала слишком поздно после триггера: {1}, {2}", pair.AbilityId, GetBattleTime(), pair.TriggerCastTime));
                            return;
                        }
                        pair.AbilityCasted = true;
                    }
                }
            }
        }
    }
}
