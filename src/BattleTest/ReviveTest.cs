/*
 * Tracks which of units 1 and 2 is first to use 7770025, and fails if the other one uses it
 * afterwards. 1.7 after that first use, it checks that unit 3's full HEALTH stat is exactly 7.
 */
using Sh.Settings;

namespace BattleTest {
  internal class ReviveTest : BattleTestCase {
    private int _casterId;
    /// <summary>
    /// Infinity keeps the health check off until a first use sets the time.
    /// </summary>
    private double _checkTime = float.PositiveInfinity;
    private const double _expectedHealth = 7;
    private const double _reviveDuration = 1.7f;

    protected override void SetTestDescription() {
      TestDescription = "Мёртвые юниты должны подниматься. При этом не может быть больше двух поднимающих одновременно.";
    }

    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/100", "6002", "7770025");
      AddUnit(Side.ATTACKER, "FIGHTER/100", "6002", "7770025");
      AddUnit(Side.ATTACKER, "FIGHTER/1", string.Empty, string.Empty);
      AddUnit(Side.DEFENDER, "FIGHTER/100", "5010", string.Empty);
    }

    protected override void ExecuteTest() {
      if (UnitUsedAbility(FIRST_UNIT, 7770025)) {
        if (_casterId == 0) {
          // A first use at battle time 4.0 schedules the check for about 5.7, since 1.7 is stored
          // from a float literal.
          _checkTime = GetBattleTime() + _reviveDuration;
          _casterId = 1;
        }
        else if (_casterId != 1) {
          Finish(false, "Ревайв сразу от двух юнитов.");
        }
      }
      if (UnitUsedAbility(SECOND_UNIT, 7770025)) {
        if (_casterId == 0) {
          _checkTime = GetBattleTime() + _reviveDuration;
          _casterId = 2;
        }
        else if (_casterId != 2) {
          Finish(false, "Ревайв сразу от двух юнитов.");
        }
      }
      if (GetBattleTime() >= _checkTime) {
        double revivedUnitHealth = GetUnitFullStat(3, UnitStat.HEALTH);
        if (revivedUnitHealth == _expectedHealth) {
          Finish(true);
        }
        else {
          Finish(false, $"Юнита заревайвило не на нужное кол-во хп, ожидалось {_expectedHealth}, на деле {revivedUnitHealth}");
        }
      }
    }
  }
}
