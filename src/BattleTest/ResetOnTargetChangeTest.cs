/*
 * Ends once unit 1 has used 7770093 and unit 2 is no longer alive. It passes only if unit 1 then
 * carries at most one ability.
 */
using Sh.Settings;

namespace BattleTest {
  internal class ResetOnTargetChangeTest : BattleTestCase {

    protected override void SetTestDescription() {
      TestDescription = string.Empty;
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", string.Empty, "7770093");
      AddUnit(Side.DEFENDER, "FIGHTER/100, DODGE/999999", string.Empty, string.Empty);
      AddUnit(Side.DEFENDER, "FIGHTER/100, DODGE/999999", string.Empty, string.Empty);
    }

    protected override void ExecuteTest() {
      // Both conditions must hold in the same call, so a use of 7770093 while unit 2 is still
      // alive is not checked.
      if (UnitUsedAbility(FIRST_UNIT, 7770093) && !GetActiveUnit(SECOND_UNIT).IsAlive()) {
        if (GetAbilitiesOnUnit(FIRST_UNIT).Count > 1) {
          Finish(false, "На юните 1 более одного баффа");
        }
        else {
          Finish(true);
        }
      }
    }
  }
}
