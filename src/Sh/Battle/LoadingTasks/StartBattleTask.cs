/*
 * Loading step that passes the battle data, screen manager, travel price and the provider's scene
 * to the battle state's ShowBattle, then finishes. The scene is read from the provider only when
 * Perform runs, so whichever step fills the provider must have finished first.
 */
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.Battle.LoadingTasks
{
    public class StartBattleTask : LoadingBaseTask
    {
        private readonly BattleData _data;
        private readonly IMutableScreenManager _screenManager;
        private readonly IBattleSceneProvider _battleSceneProvider;
        private readonly ResourcesCollection _travelPrice;

        public StartBattleTask(BattleData data, IMutableScreenManager screenManager, IBattleSceneProvider battleSceneProvider, ResourcesCollection travelPrice)
        {
            _data = data;
            _screenManager = screenManager;
            _battleSceneProvider = battleSceneProvider;
            _travelPrice = travelPrice;
        }

        protected override void Perform()
        {
            Main.Instance.BattleState.ShowBattle(_data, _battleSceneProvider.GetBattleScene(), _screenManager, _travelPrice);
            Finished();
        }
    }
}
