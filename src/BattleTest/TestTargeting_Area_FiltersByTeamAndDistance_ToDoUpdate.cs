/*
 * Checks that ability 7770030, used by unit 1, lands only on units 3 and 4 and deals 150 to each.
 * Once unit 1's use is seen, every later call fails the test if the ability is reported on units
 * 1, 2 or 5. It also fails if the result on unit 3 or 4 differs from 150. A flag per correct
 * target lets the test pass after both have matched, in either order.
 */
using Sh.Settings;
using UnityEngine;

namespace BattleTest
{
    class TestTargeting_Area_FiltersByTeamAndDistance_ToDoUpdate : BattleTestCase
    {
        private bool _abilityUsed;
        private bool _abilityUsedOnUnit3;
        private bool _abilityUsedOnUnit4;
        /// <summary>
        /// The same damage is expected on both valid targets.
        /// </summary>
        private const int _expectedDamage = 150;

        protected override void SetTestDescription()
        {
            TestDescription = "Area абилки должна учитывать только юнитов проходящих targetSettings";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100, MAGIC/100", "6002", "7770030", 0);
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "5002", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "7004", string.Empty, 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", "6002", string.Empty, 0);
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770030))
            {
                // Latches the first use, so later calls keep checking targets even when
                // UnitUsedAbility no longer reports it.
                _abilityUsed = true;
            }
            if (_abilityUsed)
            {
                // A report on any one of units 1, 2 or 5 is enough to fail.
                if (AbilityUsedOnUnit(7770030, 1) 
                    || AbilityUsedOnUnit(7770030, 2)
                    || AbilityUsedOnUnit(7770030, 5))
                {
                    Finish(false, "7770030 сработала на неподхоядщего юнита");
                }
                // actualTotal is declared here and reused for unit 4, so each comparison sees only
                // the value just read.
                if (GetAbilityResultOnTarget(7770030, 3, out int actualTotal))
                {
                    if(actualTotal == _expectedDamage)
                    {
                        _abilityUsedOnUnit3 = true;
                    }
                    else
                    {
                        Finish(false, string.Format("Абилка отработала на верной цели (3), но урон ожидаемый: {0}, полученный {1}", _expectedDamage, actualTotal));
                    }
                }
                if (GetAbilityResultOnTarget(7770030, 4, out actualTotal))
                {
                    if (actualTotal == _expectedDamage)
                    {
                        _abilityUsedOnUnit4 = true;
                    }
                    else
                    {
                        Finish(false, string.Format("Абилка отработала на верной цели (4), но урон ожидаемый: {0}, полученный {1}", _expectedDamage, actualTotal));
                    }
                }
            }
            // This is checked outside the _abilityUsed block, but both flags can only be set
            // inside it.
            if(_abilityUsedOnUnit3 && _abilityUsedOnUnit4)
            {
                Finish(true);
            }
        }
    }
}
