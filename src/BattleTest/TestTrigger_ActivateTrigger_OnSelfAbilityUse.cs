/*
 * Checks that activate-trigger abilities with self fire only on their own unit. SetAdditionalData
 * builds two ability pairs. ExecuteTest watches unit 1's current ability, marks a pair's trigger
 * when it is seen, and requires the dependent ability to appear at exactly the trigger's battle
 * time. Any 7770082 or 7770083 seen on unit 2 fails the test. OnTimeOut passes only if every
 * pair's dependent ability was seen.
 */
using System.Collections.Generic;

namespace BattleTest
{
    /// <summary>
    /// Используем абилки с селф.
    /// </summary>
    class TestTrigger_ActivateTrigger_OnSelfAbilityUse : BattleTestCase
    {
        /// <summary>
        /// Both GetCurrentUnitAbility calls write into this field, so it holds the ability of
        /// whichever unit was read last.
        /// </summary>
        int _currentAbilityId;
        List<AbilityPair> _pairs;
        public TestTrigger_ActivateTrigger_OnSelfAbilityUse() : base()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка activateTrigger'ов с self ";
        }

        protected override void SetBattleUnits()
        {
            // Unit 1 carries the full list, including the IDs of both pairs. Unit 2 also has
            // 7770082 and 7770083, which ExecuteTest treats as a failure if seen on it.
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770081,7770082,7770083,7770084,7770085,7770086,7770087,7770088");
            AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770082, 7770083");
            AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
        }

        protected override void OnTimeOut()
        {
            foreach (var pair in _pairs)
            {
                // The loop stops at the first pair whose ability never fired, so only that pair is
                // named in the failure.
                if (!pair.AbilityCasted)
                {
                    Finish(false, string.Format("{0} не стриггерилась", pair.AbilityId));
                    return;
                }
            }

            IsPassedOnTimeOut = true;
        }

        protected override void SetAdditionalData()
        {
            _pairs = new List<AbilityPair>();
            _pairs.Add(new AbilityPair(7770083, 7770086));
            _pairs.Add(new AbilityPair(7770087, 7770082));
        }

        protected override void ExecuteTest()
        {
            if (GetCurrentUnitAbility(2, out _currentAbilityId))
            {
                // Абилка с селф стриггерилась не на себя
                if (_currentAbilityId == 7770082 || _currentAbilityId == 7770083)
                {
                    Finish(false, "Стриггерилась абилка с self не на self юнита: "+_currentAbilityId);
                }
            }
            if (GetCurrentUnitAbility(1, out _currentAbilityId))
            {
                var pair = _pairs.Find(p => p.TriggerId == _currentAbilityId || p.AbilityId == _currentAbilityId);
                if (pair != null)
                {
                    // The TriggerCasted guard keeps the first trigger time, so later repeats of
                    // the trigger do not move it.
                    if (pair.TriggerId == _currentAbilityId && !pair.TriggerCasted)
                    {
                        pair.SetTriggered(GetBattleTime());
                    }
                    if (pair.AbilityId == _currentAbilityId)
                    {
                        if (!pair.TriggerCasted)
                        {
                            Finish(false, string.Format("{0} отработала без триггера {1}", pair.AbilityId, pair.TriggerId));
                            return;
                        }
                        // This is an exact equality check. If the trigger was seen at time 4.0,
                        // the ability passes only if it is also seen at 4.0; at 4.1 the test fails
                        // as too late.
                        if (GetBattleTime() != pair.TriggerCastTime)
                        {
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
