/*
 * Defines a battle object type that adds nothing beyond the BattleObject base it is built on.
 */
namespace BattleEmulation
{
    public class BattleDefenceObject : BattleObject
    {
        public BattleDefenceObject(BattleCalculator battleCalculator)
            : base(battleCalculator)
        {
        }
    }
}
