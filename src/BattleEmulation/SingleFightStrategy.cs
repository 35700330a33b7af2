/*
 * Runs a single-zone battle with one timer. Its duration comes from the battle modifiers' override
 * if set, otherwise from the battle data for this battle type. Each check returns a win when no
 * defender is alive, a defeat when no attacker is alive, and otherwise a defeat once the timer has
 * expired.
 */
using System.Linq;
using Sh.Settings;

namespace BattleEmulation
{
    internal class SingleFightStrategy : IBattleModeStrategy
    {
        private readonly BattleCalculator _battleCalculator;
        private readonly BattleType _battleType;

        private BattleTimer _battleTimer;

        public SingleFightStrategy(BattleCalculator battleCalculator, BattleType battleType)
        {
            _battleCalculator = battleCalculator;
            _battleType = battleType;
        }

        public void OnBattleBegin()
        {
            var battleDuration = _battleCalculator.BattleModifiers.OverridenBattleTime ??
                                 _battleCalculator.DataProvider.BattleData.GetBattleDurationForType(_battleType);
            _battleTimer = new BattleTimer(_battleCalculator, battleDuration);

            _battleCalculator.BattleTurns.StartTimer(battleDuration);
        }

        public bool TryFinishBattle(ref BattleResultType battleResult)
        {
            // The timeout is checked only when neither side is wiped out. Defenders are checked
            // first, so if both sides are dead at once the result is WIN.
            return CheckWinConditions(ref battleResult) || CheckTimeout(ref battleResult);
        }

        private bool CheckWinConditions(ref BattleResultType battleResult)
        {
            var defTroops = _battleCalculator.GetDefenderUnits();
            // An empty defender list counts as wiped out, the same as all defenders dead.
            if (defTroops.Count == 0 || defTroops.All(unit => unit.IsDead()))
            {
                battleResult = BattleResultType.WIN;
                return true;
            }

            var attackTroops = _battleCalculator.GetAttackerUnits();
            if (attackTroops.Count == 0 || attackTroops.All(unit => unit.IsDead()))
            {
                battleResult = BattleResultType.DEFEAT;
                return true;
            }

            return false;
        }

        private bool CheckTimeout(ref BattleResultType battleResult)
        {
            if (!_battleTimer.IsExpired())
                return false;
            
            battleResult = BattleResultType.DEFEAT;
            return true;
        }

        public void OnFightReady()
        {}

        /// <summary>
        /// Gives a fixed one-second delay whatever the zone number.
        /// </summary>
        public double GetFightStartDelay(int zoneNum)
        {
            return 1;
        }
    }
}
