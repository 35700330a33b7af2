/*
 * Sets up a one-on-one battle test: an attacker and a defender, each a FIGHTER/100 unit with no
 * items and a single ability taken from the constants.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
	public class TargetTypePlayerObject : BattleTestCase
	{
		const int AttackerUnit = 1;
		const int DefenderUnit = 1;
		const int AttackerPlayerObject = 0;
		const int DefenderPlayerObject = -100;
		
		const int AttackerAbility = 7771023;
		const int DefenderAbility = 7771024;

		const double AbilityDuration = 5;

		double _attackerCastTime;
		double _defenderCastTime;
		
		protected override void SetBattleUnits()
		{
			AddUnit(Side.SIDE_ATTACKER, "FIGHTER/100", string.Empty, AttackerAbility.ToString(), 0);
			AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100", string.Empty, DefenderAbility.ToString(), 0);
		}

		protected override void SetTestDescription()
		{
			TestDescription = string.Empty;
		}

		protected override void ExecuteTest()
		{
			Finish(false, "тест не работает, надо порефачить работу с BattleObject, сейчасв некоторых местах ещё подразумеваются баттл юниты");
		}

		void RecordCastTime(int unitId, int abilityId, ref double castTime)
		{
			// castTime changes only on a tick where UnitAppliedAbility reports the ability;
			// otherwise it keeps its earlier value, so a field passed by ref holds the last cast
			// time.
			if (UnitAppliedAbility(unitId, abilityId))
			{
				castTime = GetBattleTime();
			}
		}
	}
}
