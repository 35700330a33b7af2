/*
 * Checks that a buff, a shield and a heal that unit 1 casts on itself have all worn off by battle
 * time 12, and that its armour is back at the starting value. Each ExecuteTest call latches which
 * of the three has been used on unit 1. After time 12, once all three are latched, the test fails
 * if any ability is still on unit 1 or the armour differs from the start, and passes otherwise.
 * Until all three have been seen, nothing is judged.
 */
using Sh.Settings;

namespace BattleTest
{
    internal class EffectDisappearsOnDuration: BattleTestCase
    {
        private bool _buffUsed = false;
        private bool _shieldUsed = false;
        private bool _healUsed = false;
        
        private double _expectedArmor;
        
        /// <summary>
        /// Battle time after which the effects must be gone; the checks run on calls past it.
        /// </summary>
        private const double _checkTime = 12.0d;
        
        public EffectDisappearsOnDuration() { }
        
        protected override void SetTestDescription()
        {
            TestDescription = "Эффекты наложенные на юинита пропадают через заданный промежуток времени";
        }

        protected override void SetBattleUnits()
        {
            AddUnit(Side.ATTACKER, "FIGHTER/100", abilities: "7770018, 7770019, 7770020");
            AddUnit(Side.DEFENDER, "FIGHTER/100");
        }

        protected override void SetAdditionalData()
        {
            // Once the buff ends the armour must be back at the start value; the check compares
            // with exact equality.
            _expectedArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
        }

        protected override void ExecuteTest()
        {
            if (UnitUsedAbilityOnTarget(1, 7770018, 1)) // buff
            {
                _buffUsed = true;
            }
            
            if (UnitUsedAbilityOnTarget(1, 7770019, 1)) // shield
            {
                _shieldUsed = true;
            }

            // The third self-cast, the heal.
            if (UnitUsedAbilityOnTarget(1, 7770020, 1))
            {
                _healUsed = true;
            }

            if (GetBattleTime() > _checkTime)
            {
                if (_buffUsed && _shieldUsed && _healUsed)
                {
                    // Any ability still listed on unit 1 counts, not only these three.
                    int abilityCountOnTarget = GetAbilitiesOnUnit(1).Count;
                    if (abilityCountOnTarget == 0)
                    {
                        var unitArmor = GetUnitFullStat(1, UnitStat.PHYSICAL_ARMOR);
                        if (unitArmor == _expectedArmor)
                        {
                            Finish(true);
                        }
                        else
                        {
                            Finish(false,
                                string.Format("Эффекты снялись, но бафф снялся неверно: текущая {0} != {1}", unitArmor,
                                    _expectedArmor));   
                        }
                    }
                    else
                    {
                        Finish(false, string.Format("На юните {0} эффектов, ожидалось 0", abilityCountOnTarget));
                    }
                }
            }
        }
    }
}
