/*
 * Checks that each of three attackers aims its ability at a specific unit. On every tick,
 * CheckTarget reads the result target of each attacker's ability and fails the test if it differs
 * from the expected unit number. If no wrong target ever appears, the test passes at timeout.
 */
using BattleEmulation;
using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleTest
{
    internal class WeaponRoleTest : BattleTestCase
    {
        private const int _expectedUnit1Target = 5;
        private const int _expectedUnit2Target = 4;
        private const int _expectedUnit3Target = 7;

        public WeaponRoleTest()
        {
        }

        protected override void SetTestDescription()
        {
            TestDescription = "Абилки используются только в соответствии с прописанным Weapon role";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770039");
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770040");
            AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770041");
            AddUnit(Side.DEFENDER, "FIGHTER/100, HEALTH/10000", "7004", string.Empty);
            AddUnit(Side.DEFENDER, "FIGHTER/100", "5004", string.Empty);
            AddUnit(Side.DEFENDER, "FIGHTER/100", "6012", string.Empty);
            AddUnit(Side.DEFENDER, "FIGHTER/80", "6008", string.Empty);
        }

        protected override void SetAdditionalData()
        {
            // Set before the battle runs, so a run with no wrong target passes at timeout even if
            // an ability was never used.
            IsPassedOnTimeOut = true;
        }

        protected override void ExecuteTest()
        {
            CheckTarget(1, 7770039, _expectedUnit1Target);
            CheckTarget(2, 7770040, _expectedUnit2Target);
            CheckTarget(3, 7770041, _expectedUnit3Target);
        }

        private void CheckTarget(int unitId, int abilityId, int expectedTarget)
        {
            int currentTarget;
            // If the ability has no result target on this tick, the check does nothing.
            if (GetUnitAbilityResultTarget(unitId, abilityId, out currentTarget) && currentTarget != expectedTarget)
            {
                Finish(false, $"Для юнита {unitId} ожидалась цель {expectedTarget}, но цель {currentTarget}");
            }
        }

    }
}
