/*
 * Records the battle time of unit deaths, of unit 1 using 7770033 and of unit 3 using 7770075, and
 * fails at once if unit 2 uses 7770075. Once all three times are set, 7770033 must fall within 0.2
 * of the death time, and 7770075 must fall between 0.2 before and 2 after it.
 */
using BattleEmulation;
using Sh.Settings;

namespace BattleTest {
  internal class OnDeathTest : BattleTestCase {
    private double _unitDeathTime;
    private double _ability1CastTime;
    private double _ability2CastTime;

    protected override void SetTestDescription() {
      TestDescription = "Триггерятся абилки с activateType on_death";
    }
    protected override void SetBattleUnits() {
      AddUnit(Side.ATTACKER, "FIGHTER/1, HEALTH/1000", string.Empty, "7770033");
      AddUnit(Side.ATTACKER, "FIGHTER/1, HEALTH/1000", "6002", "7770075");
      AddUnit(Side.DEFENDER, "FIGHTER/100", "5002", "7770075");
    }

    protected override void ExecuteTest() {
      if (CurrentTurn.Action.Type == Sh.ServerInteraction.BaseAction.Types.Type.UNIT_DEATH) {
        // Each death overwrites this time, so the window is measured from the latest death seen.
        _unitDeathTime = GetBattleTime();
      }
      if (UnitUsedAbility(FIRST_UNIT, 7770033)) {
        _ability1CastTime = GetBattleTime();
      }
      if (UnitUsedAbility(3, 7770075)) {
        _ability2CastTime = GetBattleTime();
      }
      if (UnitUsedAbility(SECOND_UNIT, 7770075)) {
        Finish(false, "Юнит 2 использовал 7770075, абилка должна триггериться только на смерть противника");
      }
      // A time of 0 means not yet seen, so an event at exactly battle time 0 never counts.
      if (_unitDeathTime != 0 && _ability1CastTime != 0 && _ability2CastTime != 0) {
        if (!IsInRange(_ability1CastTime, _unitDeathTime - 0.2f, _unitDeathTime + 0.2f)) {
          Finish(false, $"7770033 отработала в {_ability1CastTime}, время смерти юнита {_unitDeathTime}");
        }
        else if (!IsInRange(_ability2CastTime, _unitDeathTime - 0.2f, _unitDeathTime + 2f)) {
          Finish(false, $"7770075 отработала в {_ability2CastTime}, время смерти юнита {_unitDeathTime}");
        }
        else {
          Finish(true);
        }
      }
    }
  }
}
