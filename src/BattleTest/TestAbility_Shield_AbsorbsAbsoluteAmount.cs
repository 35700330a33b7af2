namespace BattleTest
{
	internal class TestAbility_Shield_AbsorbsAbsoluteAmount : BattleTestCase
	{
		private const int _expectedDefaultAttackDamage = 10;
		private const int _expectedChangeHealthDamage = 35;
		private const int _expectedShieldExpiredDefaultAttack = 50;
		private bool _shieldActive;
		private int _actualDamage;
		private bool _defaultAttackChecked;
		private bool _changeHealthChecked;

		protected override void SetTestDescription()
		{
			TestDescription = "Щит с absolute поглащает определённое кол-во урона и исчезает.";
		}

		protected override void SetBattleUnits()
		{
			// attacker наносит и дефолтный урон и урон за счёт change_health эффекта
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770014");
			// defender накладывает щит с absolute поглащением, а attacker тестит
			// эффективность поглощения урона сначала дефолтными атаками, а затем change_health эффектом
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770006, 7770007");
		}

		protected override void ExecuteTest()
		{
			// Отслеживаем момент каста щита
			if (UnitUsedAbilityOnTarget(1, 7770014, 1))
			{
				_shieldActive = true;
			}

			// Замеряем урон по дефолтной атаке после каста щита
			if (_shieldActive && GetAbilityResultOnTarget(7770006 /* default attack */, 1, out _actualDamage) && !_defaultAttackChecked)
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
			if (_shieldActive && GetAbilityResultOnTarget(7770007 /* change_health (hp loss) attack */, 1, out _actualDamage) && !_changeHealthChecked)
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

			// Если обе атаки проверены, проверяем что урон по дефолтной атаке вернулся на положенный уровень после окончания срока действия щита
			if (_defaultAttackChecked && _changeHealthChecked && this.GetBattleTime() > 10 && _shieldActive)
			{
				// The first default attack reported after this point decides the result.
				if (GetAbilityResultOnTarget(7770006 /* default attack */, 1, out _actualDamage))
				{
					if (_actualDamage == _expectedShieldExpiredDefaultAttack)
					{
						Finish(true);
					}
					else
					{
						Finish(false, $"Ожидаемый урон дефолтной атаки после щита: {_expectedShieldExpiredDefaultAttack}, реальный: {_actualDamage}");
					}
				}
			}
		}
	}
}
