/*
 * Battle test that an ability with a preparation delay does not take effect when its caster is
 * disabled or killed before that delay ends. Units 1 and 3 both carry ability 7771005; unit 2 uses
 * a disable on unit 1, and unit 4 uses an instant kill on unit 3. ExecuteTest records those four
 * events in flags and, on every call, asserts that neither unit 1 nor unit 3 applied 7771005. The
 * test passes on timeout only if all four flags were set.
 */
namespace BattleTest
{
	public class TestMechanics_Abilities_CanBeInterruptedByDisableOrDeathWithinEffectDelay : BattleTestCase
	{
		// Константы способностей
		private const int _abilityToInterrupt = 7771005; // 0.5 сек. подготовка
		private const int _disableAbility = 7771006;
		private const int _instaKillAbility = 7771007;

		// Юниты
		private const int _unitToDisable = 1;
		private const int _disablerUnit = 2;
		private const int _unitToKill = 3;
		private const int _killerUnit = 4;

		// Переменные состояния
		private bool _ability1Started = false;
		private bool _ability2Started = false;
		private bool _disableApplied = false;
		private bool _instaKillApplied = false;

		protected override void SetBattleUnits()
		{
			// Атакующая сторона
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, _abilityToInterrupt.ToString()); // unitId 1
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", "6002", _disableAbility.ToString()); // unitId 2

			// Защитная сторона
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, _abilityToInterrupt.ToString()); // unitId 3
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", "6002", _instaKillAbility.ToString()); // unitId 4
		}

		protected override void SetTestDescription()
		{
			this.TestDescription = "Если юнита убили или застанили после старта абилки, но до effectDelay, абилка недолжна наложиться";
		}

		protected override void OnTimeOut()
		{
			// Requiring all four flags means a run in which a cast or an interrupt never happened
			// does not pass merely because no ability was applied.
			this.IsPassedOnTimeOut = (_ability1Started && _ability2Started && _disableApplied && _instaKillApplied) ? true : false;
		}

		protected override void ExecuteTest()
		{
			// Отслеживаем каст абилок
			if (UnitCastedAbility(1, _abilityToInterrupt))
				_ability1Started = true;

			if (UnitCastedAbility(3, _abilityToInterrupt))
				_ability2Started = true;

			// Отслеживаем применение дизейбла
			if (UnitUsedAbilityOnTarget(2, _disableAbility, 1))
				_disableApplied = true;

			// Отслеживаем применение убийства
			if (UnitUsedAbilityOnTarget(4, _instaKillAbility, 3))
				_instaKillApplied = true;

			// Юниты 1 и 3 не должны были наложить абилки, т.к. задизейблились или умерли до
			this.AssertTrue(!UnitAppliedAbility(1, _abilityToInterrupt), "Задизабленный юнит не может наложить абилку", false);
			this.AssertTrue(!UnitAppliedAbility(3, _abilityToInterrupt), "Убитый юнит не может наложить абилку", false);
		}
	}
}
