/*
 * Passes if unit 1 uses 401 on unit 2, and fails if it uses 401 on itself. It also fails if unit 1
 * or unit 2 is no longer alive and active.
 */
using Sh.Settings;

namespace BattleTest {
  internal class SelfTargetingPriorityTest : BattleTestCase {

    protected override void SetTestDescription() {
      TestDescription = "В настройке self + target, в приоритете всегда target";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/60", string.Empty, "7770301/1, 401/20");
      AddUnit(Side.ATTACKER, "FIGHTER/75", string.Empty, "7770301/1");
      AddUnit(Side.DEFENDER, "FIGHTER/100", string.Empty, "7770301/60");
    }

    protected override void ExecuteTest() {
      if (UnitUsedAbilityOnTarget(FIRST_UNIT, 401, SECOND_UNIT)) {
        Finish(true);
      }
      else if (UnitUsedAbilityOnTarget(FIRST_UNIT, 401, FIRST_UNIT)) {
        Finish(false, "Юнит 1 вылечил самого себя, ожидалось что вылечит юнита 2");
      }
      // This check is not part of the else chain above, so it runs even in a call that already
      // passed or failed.
      if (!UnitAliveAndActive(FIRST_UNIT) || !UnitAliveAndActive(SECOND_UNIT)) {
        Finish(false, "Юнит 1 или 2 мертвы, если единичный случай, то не стоит обращать внимания. Если больше одного, стоит проверить");
      }
    }
  }
}
