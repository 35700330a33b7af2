/*
 * Checks that unit 1, holding abilities 7770006 and 7770012, uses 7770012 rather than ability 11.
 * A use of 11 fails the test and a use of 7770012 passes it.
 */
using UnityEngine;
using Sh.Settings;

namespace BattleTest
{
    class TestMechanics_DefaultAttackComesFromWeapon : BattleTestCase
    {

        protected override void SetTestDescription()
        {
            TestDescription = "Если у юнита есть дефолтная атака, но ему вешают другую абилкой, абилка должна заменить дефолтную";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", "5002", "7770006, 7770012", 0);
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, string.Empty, 0);
        }

        protected override void ExecuteTest()
        {
            // Ability 11 is checked first. If both uses are reported in the same call, the failure
            // is reached before the pass.
            if (UnitUsedAbility(1, 11))
            {
                Finish(false, "Юнит использовал дефолтную атаку оружия, а не заменённую");
            }
            if(UnitUsedAbility(1, 7770012))
            {
                Finish(true);
            }            
        }
    }
}
