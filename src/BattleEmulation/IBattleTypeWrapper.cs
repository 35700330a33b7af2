using Sh.ServerInteraction;
using Sh.Settings;

namespace BattleEmulation
{
    /// <summary>
    /// Per-battle-type policy: whether hero abilities run automatically for a side, the crusade
    /// flag, exit permission, and a factory building the mode strategy from the calculator and
    /// initial state.
    /// </summary>
    public interface IBattleTypeWrapper
    {
        bool IsAutoHeroAbility(Side heroSide);

        IBattleModeStrategy CreateBattleMode(BattleCalculator battleCalculator, BattleInitialState initialState);

        bool CanExitFromBattle();

        bool IsCrusade { get; }
    }
}
