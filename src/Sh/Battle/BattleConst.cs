/*
 * Shared battle tuning values and a delegate type that resolves a unit from its id.
 */
using BattleEmulation;

namespace Sh.Battle
{
    public static class BattleConst
    {
        public delegate BattleUnit GetUnitById(int id);

        public static readonly int MaxSimultaneousTurns = 3;
        public static readonly int MinSimultaneousTurns = 1;
        /// <summary>
        /// It is never assigned, so it holds the default 0.
        /// </summary>
        public static readonly float MinDelayBetweenTurns;
        public static readonly float MaxDelayBetweenTurns = 0.8f;
    }
}
