/*
 * Checks self-targeted activate triggers with two attackers and one defender. Unit 2 must never
 * cast 7770082 or 7770083. Unit 1's casts are matched against _pairs, where each paired ability
 * must follow its trigger on the same battle tick. OnTimeOut passes the test only when the ability
 * of every pair has been cast. _pairs is built in SetAdditionalData, which must run before
 * OnTimeOut or ExecuteTest.
 */
using System.Collections.Generic;
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class TriggerSelfTest : BattleTestCase
    {
        /// <summary>
        /// Null until SetAdditionalData creates it.
        /// </summary>
        private List<AbilityPair> _pairs;

        private int _currentAbilityId;

        public TriggerSelfTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Проверка activateTrigger'ов с self ";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770081,7770082,7770083,7770084,7770085,7770086,7770087,7770088");
            // Unit 2 carries 7770082 and 7770083, and the check in ExecuteTest requires that it
            // never casts either one.
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770082, 7770083");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, string.Empty);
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

        protected override void SetAdditionalData()
        {
            _pairs = new List<AbilityPair>();
            _pairs.Add(new AbilityPair(7770083, 7770086)); //triggerId, AbilityId
            _pairs.Add(new AbilityPair(7770087, 7770082)); // self 2 ТАРГЕТА
        }

        protected override void ExecuteTest()
        {
            // The same field is reused for unit 1 below, so the value read here is overwritten
            // before the pair lookup.
            if (GetCurrentUnitAbility(2, out _currentAbilityId))
            {
                if (_currentAbilityId == 7770082 || _currentAbilityId == 7770083)
                {
                    Finish(false, "Стриггерилась абилка с self не на self юнита: " + _currentAbilityId);
                }
            }
            if (GetCurrentUnitAbility(1, out _currentAbilityId))
            {
                var processedPair = _pairs.Find(p => p.TriggerId == _currentAbilityId || p.AbilityId == _currentAbilityId);
                if (processedPair != null)
                {
                    // Only the first trigger cast sets the trigger time.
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
                        // The trigger and the ability must share the exact battle time, so any gap
                        // at all between them fails the test.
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
