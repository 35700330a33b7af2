using Sh.Settings;

namespace BattleTest
{
    /// <summary>
    /// Checks that ability 7770012, given through an ability, replaces the default weapon attack
    /// (ability 11).
    /// </summary>
    internal class DefaultAttackReplacementTest : BattleTestCase
    {
        public DefaultAttackReplacementTest() { }

        protected override void SetTestDescription()
        {
            TestDescription = "Если у юнита есть дефолтная атака, но ему вешают другую абилкой, абилка должна заменить дефолтную";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", "5002", "7770006, 7770012");
            AddUnit(Side.DEFENDER, "FIGHTER/100");
        }

        protected override void ExecuteTest()
        {
            // Using ability 11 even once fails the test, even if 7770012 is used later. A replaced
            // attack stays only as the disarmed unit's (BattleHelper.PrepareBattleUnit), so the unit
            // can strike with 11 only while 11 is its attack.
            if (GetActiveUnit(1)?.AttackAbility.Ability.Id == 11 && UnitUsedAbility(1, 11))
            {
                Finish(false, "Юнит использовал дефолтную атаку оружия, а не заменённую");
            }

            if (UnitUsedAbility(1, 7770012))
            {
                Finish(true);
            }
        }
    }
}
