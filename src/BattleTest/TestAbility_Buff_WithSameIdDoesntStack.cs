/*
 * Battle test in which the attacker gets each of three ability ids twice, at level 1 and at level
 * 2, against one defender. After 10.3 seconds, unit 1 must carry exactly three abilities, and both
 * its physical armor and its damage multiplier must strictly exceed the baselines from
 * SetAdditionalData.
 */
using BattleTest;
using Sh.Settings;

namespace BattleTest
{
    class TestAbility_Buff_WithSameIdDoesntStack : BattleTestCase
    {
        const int _expectedBuffCount = 3;
        private double _unitExpectedArmor;
        private double _unitExpectedDamageMultiplier;
        private double _expectedValueModifier = 2.95f;

        protected override void SetTestDescription()
        {
            TestDescription = "Баффы с одинаковым id не складываются, более сильный замещает более слабый";
        }

        protected override void SetBattleUnits()
        {
            // "7770001/2" requests level 2 of the same id; int.Parse accepts the spaces that
            // follow some commas.
            AddUnit(side: Side.SIDE_ATTACKER, 
                stat: "FIGHTER/100",
                itmes: string.Empty,
                abilities: "7770001,7770001/2, 7770003,7770003/2, 7770004,7770004/2");
            AddUnit(Side.SIDE_DEFENDER, "FIGHTER/100");
        }

        protected override void SetAdditionalData()
        {
            // Both baselines are the values at this point multiplied by 2.95, so 100 armor must
            // rise above about 295.
            _unitExpectedArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR) * _expectedValueModifier;
            _unitExpectedDamageMultiplier = GetUnitDamageMultipler(1) * _expectedValueModifier;
        }

        protected override void ExecuteTest()
        {
            if (GetBattleTime() > 10.3f)
    		{
    			if (GetAbilitiesOnUnit(1).Count == 3)
    			{
    				double curArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
    				double curDamageMultiplier = GetUnitDamageMultipler(1);
    				if (curArmor > _unitExpectedArmor && curDamageMultiplier > _unitExpectedDamageMultiplier)
    				{
    					Finish(true);
    				}
    				else
    				{
    					Finish(false, $"Верное количество баффов, но: броня ожидаемая {curArmor} > {_unitExpectedArmor}; урон ожидаемый {curDamageMultiplier} > {_unitExpectedDamageMultiplier}");
    				}
    			}
    			else
    			{
    				Finish(false, $"Баффов на цели: {GetAbilitiesOnUnit(1).Count}, ожидаемый результат {_expectedBuffCount}");
    			}
            }
        }
    }
}
