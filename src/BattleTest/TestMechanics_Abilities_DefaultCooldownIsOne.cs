/*
 * Battle test that two abilities configured with cooldown 0 are applied no more than once per
 * second. CheckAbilityUse keeps each unit's first apply time in its own field: unit 1 uses the
 * first field and any other id the second. It fails if a later apply by that unit comes less than
 * 1 second after that time. At battle time 15, with both units having applied once, the test
 * passes.
 */
namespace BattleTest
{
	internal class TestMechanics_Abilities_DefaultCooldownIsOne : BattleTestCase
	{
		private double _ability1CastTime;
		private double _ability2CastTime;

		protected override void SetTestDescription()
		{
			TestDescription = "Абилки с настроенным кд 0 должны кастоваться не чаще чем раз в 1 сек.";
		}

		protected override void SetBattleUnits()
		{
			this.AddUnit(Sh.Settings.Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, "7770071");
			this.AddUnit(Sh.Settings.Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, "7770072");
		}

		protected override void ExecuteTest()
		{
			CheckAbilityUse(1, 7770071);
			CheckAbilityUse(2, 7770072);

			if (GetBattleTime() >= 15 && _ability1CastTime != 0 && _ability2CastTime != 0)
			{
				Finish(true);
			}
		}

		private void CheckAbilityUse(int unitId, int abilityId)
		{
			if (UnitAppliedAbility(unitId, abilityId))
			{
				if (unitId == 1)
				{
					if (_ability1CastTime != 0)
					{
						if (GetBattleTime() - _ability1CastTime < 1)
						{
							Finish(false);
						}
					}
					else
					{
						_ability1CastTime = GetBattleTime();
					}
				}
				else
				{
					if (_ability2CastTime != 0)
					{
						if (GetBattleTime() - _ability2CastTime < 1)
						{
							Finish(false);
						}
					}
					else
					{
						_ability2CastTime = GetBattleTime();
					}
				}
			}
		}
	}
}
