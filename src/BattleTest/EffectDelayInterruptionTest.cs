/*
 * Checks that an ability started by a unit that is then disabled or killed before its effectDelay
 * is never applied. Units 1 and 3 each use 7771005; unit 2 disables unit 1 with 7771006, and unit
 * 4 hits unit 3 with 7771007. Each ExecuteTest call latches which of these four events has been
 * seen, and asserts that neither unit 1 nor unit 3 has applied 7771005. On timeout the test passes
 * only if all four events happened, so a battle where the interruptions never took place is not a
 * pass.
 */
using Sh.Settings;

namespace BattleTest
{
    public class EffectDelayInterruptionTest : BattleTestCase
    {
        private bool _ability1Started;
        private bool _ability2Started;
        private bool _disableApplied;
        private bool _instaKillApplied;
        private const int _abilityToInterrupt = 7771005;
        private const int _disableAbility = 7771006;
        private const int _instaKillAbility = 7771007;
        private const int _unitToDisable = 1;
        private const int _disablerUnit = 2;
        private const int _unitToKill = 3;
        private const int _killerUnit = 4;
        
        public EffectDelayInterruptionTest() { }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: _abilityToInterrupt.ToString());
            AddUnit(Side.ATTACKER, "FIGHTER/100", itmes: "6002", abilities: _disableAbility.ToString());
            AddUnit(Side.DEFENDER, "FIGHTER/100", abilities: _abilityToInterrupt.ToString());
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "6002", abilities:_instaKillAbility.ToString());
        }

        protected override void SetTestDescription()
        {
            TestDescription =
                "Если юнита убили или застанили после старта абилки, но до effectDelay, абилка недолжна наложиться";
        }

        protected override void OnTimeOut()
        {
            IsPassedOnTimeOut = _ability1Started && _ability2Started && _disableApplied && _instaKillApplied;
        }

        protected override void ExecuteTest()
        {
            if(UnitUsedAbility(_unitToDisable, _abilityToInterrupt))
            {
                _ability1Started = true;
            }

            if (UnitUsedAbility(_unitToKill, _abilityToInterrupt))
            {
                _ability2Started = true;
            }

            if (UnitUsedAbilityOnTarget(_disablerUnit, _disableAbility, _unitToDisable))
            {
                _disableApplied = true;
            }

            if (UnitUsedAbilityOnTarget(_killerUnit, _instaKillAbility, _unitToKill))
            {
                _instaKillApplied = true;
            }
            
            // These checks run on every call from the start, not only after the disable or kill
            // has been seen.
            AssertTrue(!UnitAppliedAbility(_unitToDisable, _abilityToInterrupt), 
                "Задизабленный юнит не может наложить абилку", false);
            AssertTrue(!UnitAppliedAbility(_unitToKill, _abilityToInterrupt),
                "Убитый юнит не может наложить абилку", false);
        }
    }
}
