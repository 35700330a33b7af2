/*
 * Swaps a battle side between attacker and defender, so code can reach the opposing side from
 * either one.
 */
using Sh.Settings;

namespace BattleEmulation
{
    public static class BattleObjectSideExtensions
    {
        public static Side Inverse(this Side side)
        {
            switch (side)
            {
                case Side.SIDE_ATTACKER:
                    return Side.SIDE_DEFENDER;
                case Side.SIDE_DEFENDER:
                    return Side.SIDE_ATTACKER;
                // No side has no opposite, so it logs a warning and comes back unchanged; any
                // other value throws.
                case Side.SIDE_NONE:
                    PortableLog.Warning("Can't inverse NO_SIDE");
                    return Side.SIDE_NONE;
                default:
                    throw new System.Exception("Unknown unit side");
            }
        }
    }
}
