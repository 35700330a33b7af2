/*
 * Tracks a signed streak: positive values count consecutive attacker wins, negative values count
 * other-side wins, and SIDE_NONE resets it to zero.
 */
using System;
using Sh.Settings;

namespace BattleEmulation
{
    internal class ConsecutiveWinsCounter
    {
        private int _consecutiveWins;

        public ConsecutiveWinsCounter()
        {
        }

        public int HandleWin(Side winnerSide)
        {
            if (winnerSide == Side.SIDE_NONE)
            {
                _consecutiveWins = 0;
            }
            else
            {
                var win = winnerSide == Side.SIDE_ATTACKER ? 1 : -1;
                // A win against the streak's sign restarts it; for example, a streak of 3 followed
                // by a defender win gives -1.
                if (_consecutiveWins != 0 && Math.Sign(win) != Math.Sign(_consecutiveWins))
                    _consecutiveWins = 0;

                _consecutiveWins += win;
            }

            return _consecutiveWins;
        }
    }
}
