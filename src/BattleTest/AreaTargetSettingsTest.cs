/*
 * Checks that the area ability 7770030 of unit 1 only affects units that pass its target settings;
 * the test expects units 3 and 4, at 150 damage each. Once unit 1 is seen using the ability, each
 * later ExecuteTest call fails the test if the ability shows up on units 1, 2 or 5, and checks the
 * damage on units 3 and 4. Each correct hit sets its own flag, and the test passes once both are
 * set, which may happen in different calls.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class AreaTargetSettingsTest : BattleTestCase
    {
        /// <summary>
        /// Latches after the first use, so the later checks also run in calls where the ability is
        /// not being used.
        /// </summary>
        private bool _abilityUsed = false;
        private bool _abilityUsedOnUnit3 = false;
        private bool _abilityUsedOnUnit4 = false;

        private const int _expectedDamage = 150;

        public AreaTargetSettingsTest() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Area абилки должна учитывать только юнитов проходящих targetSettings";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100, MAGIC/100", itmes: "6002", abilities: "7770030");
            AddUnit(Side.ATTACKER, "FIGHTER/100");
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "5002");
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "7004");
            AddUnit(Side.DEFENDER, "FIGHTER/100", itmes: "6002");
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770030))
            {
                _abilityUsed = true;
            }

            if (_abilityUsed)
            {
                // Any result on units 1, 2 or 5 fails the test, whatever its damage.
                if (AbilityUsedOnUnit(7770030, 1) || AbilityUsedOnUnit(7770030, 2) || AbilityUsedOnUnit(7770030, 5))
                {
                    Finish(false, "7770030 сработала на неподхоядщего юнита");
                }
                
                // A hit on the right unit with damage other than 150 fails at once instead of
                // waiting for another hit.
                if (GetAbilityResultOnTarget(7770030, 3, out int damageOnUnit3))
                {
                    if (damageOnUnit3 == _expectedDamage)
                    {
                        _abilityUsedOnUnit3 = true;
                    }
                    else
                    {
                        Finish(false, string.Format("Абилка отработала на верной цели (3), но урон ожидаемый: {0}, полученный {1}", _expectedDamage, damageOnUnit3));
                    }
                }
                
                if (GetAbilityResultOnTarget(7770030, 4, out int damageOnUnit4))
                {
                    if (damageOnUnit4 == _expectedDamage)
                    {
                        _abilityUsedOnUnit4 = true;
                    }
                    else
                    {
                        Finish(false, string.Format("Абилка отработала на верной цели (4), но урон ожидаемый: {0}, полученный {1}", _expectedDamage, damageOnUnit4));
                    }
                }
            }

            if (_abilityUsedOnUnit3 && _abilityUsedOnUnit4)
            {
                Finish(true);
            }
        }
    }
}
