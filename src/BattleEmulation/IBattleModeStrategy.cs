using Sh.Settings;

namespace BattleEmulation
{
    /// <summary>
    /// Battle mode hooks for begin, fight-ready and per-zone start delay; TryFinishBattle returns
    /// whether the battle ended and writes the outcome through its ref argument.
    /// </summary>
    public interface IBattleModeStrategy
    {
        void OnBattleBegin();

        bool TryFinishBattle(ref BattleResultType battleResult);

        void OnFightReady();

        double GetFightStartDelay(int zoneNum);
    }
}
