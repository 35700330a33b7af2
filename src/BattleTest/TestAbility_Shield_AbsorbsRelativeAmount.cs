namespace BattleTest
{
	internal class TestAbility_Shield_AbsorbsRelativeAmount : BattleTestCase
	{
		private const int _expectedDefaultAttackDamage = 25;
		private const int _expectedChangeHealthDamage = 19;
		private bool _shieldActive;
		private int _actualDamage;
		private bool _defaultAttackChecked;
		private bool _changeHealthChecked;

		protected override void SetTestDescription()
		{
			TestDescription = "Relative щит сокращает соответствующий получаемый урон";
		}

		protected override void SetBattleUnits()
		{
			// attacker наносит и дефолтный урон и урон за счёт change_health эффекта
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770013");
			// defender накладывает щит с relative поглащением, а attacker тестит
			// эффективность поглощения урона сначала дефолтными атаками, а затем change_health эффектом
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770006, 7770007");
		}

		protected override void ExecuteTest()
		{
			// Отслеживаем момент каста щита
			if (UnitUsedAbilityOnTarget(1, 7770013, 1))
			{
				_shieldActive = true;
			}

			// Замеряем урон по дефолтной атаке после каста щита
			// Ожидаем, что щит уменьшит урон дефолтной атаки на 50% - ровно вполовину
			if (_shieldActive && GetAbilityResultOnTarget(7770006 /* default attack */, 1, out _actualDamage))
			{
				if (_actualDamage == _expectedDefaultAttackDamage)
				{
					_defaultAttackChecked = true;
				}
				else
				{
					Finish(false, $"Ожидаемый урон дефолтной атаки: {_expectedDefaultAttackDamage}, реальный: {_actualDamage}");
				}
			}

			// Проверяем урон change_health атаки при наличии поглощения от щита
			if (_shieldActive && GetAbilityResultOnTarget(7770007 /* change_health (hp loss) attack */, 1, out _actualDamage))
			{
				if (_actualDamage == _expectedChangeHealthDamage)
				{
					_changeHealthChecked = true;
				}
				else
				{
					Finish(false, $"Ожидаемый урон change_health атаки: {_expectedChangeHealthDamage}, реальный: {_actualDamage}");
				}
			}

			// The test passes once each kind of hit has matched at least once.
			if (_defaultAttackChecked && _changeHealthChecked)
			{
				Finish(true);
			}
		}
	}
}
