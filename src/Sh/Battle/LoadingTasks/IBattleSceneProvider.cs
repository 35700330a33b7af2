/*
 * Declares a single accessor that returns the current battle scene.
 */
using Sh.Battle.View;
namespace Sh.Battle.LoadingTasks
{
    public interface IBattleSceneProvider
    {
        BattleScene GetBattleScene();
    }
}
