/*
 * Reports which background a battle loads and whether it counts as a boss battle.
 */
namespace Sh.Battle.LoadingTasks
{
    public interface IBattleBackgroundProvider
    {
        #region Public

        string BackgroundId { get; }
        bool IsBossBattle { get; }

        #endregion
    }
}
