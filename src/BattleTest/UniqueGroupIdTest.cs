/*
 * Checks that abilities sharing a unique group take effect only for the first use on each team.
 * Three attackers and three defenders each carry 7770063 and 7770064, in differing orders. Unit 1
 * is expected to use 7770063 and unit 4 to use 7770064. Any other combination listed in
 * CheckForInvalidAbilityCast fails the test at once. The test can pass only at timeout, and only
 * when both expected uses were seen.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class UniqueGroupIdTest : BattleTestCase
    {
        private bool _unit1UsedRightAbility;
        private bool _unit4UsedRightAbility;

        public UniqueGroupIdTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Если у абилок есть uniqueGroupId, только первая применённая должна дальше работать (на команду)";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", "6002", "7770063, 7770064");
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770063, 7770064");
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770064, 7770063");
            AddUnit(Side.DEFENDER, "FIGHTER/100", "6002", "7770064, 7770063");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770064, 7770063");
            AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770063, 7770064");
        }


        /// <summary>
        /// Unless both flags are set, IsPassedOnTimeOut keeps whatever value it already had.
        /// </summary>
        protected override void OnTimeOut()
        {
            if (_unit1UsedRightAbility && _unit4UsedRightAbility)
            {
                IsPassedOnTimeOut = true;
            }
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbility(1, 7770063))
            {
                _unit1UsedRightAbility = true;
            }
            if (UnitUsedAbility(4, 7770064))
            {
                _unit4UsedRightAbility = true;
            }
            // This runs after the flag updates on every tick, so a forbidden use still fails the
            // test even after both expected uses have been seen.
            CheckForInvalidAbilityCast();
        }

        private void CheckForInvalidAbilityCast()
        {
            // The only unit-and-ability pairs left out are unit 1 with 7770063 and unit 4 with
            // 7770064.
            if (
            UnitUsedAbility(1, 7770064) ||
            UnitUsedAbility(2, 7770063) ||
            UnitUsedAbility(2, 7770064) ||
            UnitUsedAbility(3, 7770063) ||
            UnitUsedAbility(3, 7770064) ||
            UnitUsedAbility(4, 7770063) ||
            UnitUsedAbility(5, 7770063) ||
            UnitUsedAbility(5, 7770064) ||
            UnitUsedAbility(6, 7770063) ||
            UnitUsedAbility(6, 7770064)
            )
            {
                Finish(false, "Юнит использовал uniqueGroupId абилку которую не должен был");
            }
        }

    }
}
