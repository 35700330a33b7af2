/*
 * Loading step that gives the active crusade manager the battle scene provider itself, rather than
 * a scene, shows its management UI, then finishes.
 */
using Sh.Crusade;
using Sh.Settings;

namespace Sh.Battle.LoadingTasks
{
    public class ShowCrusadeManagementTask : LoadingBaseTask
    {
        private readonly IBattleSceneProvider _battleScene;

        public ShowCrusadeManagementTask(IBattleSceneProvider battleScene)
        {
            _battleScene = battleScene;
        }

        protected override void Perform()
        {
            var crusadeEntityManager = Main.Instance.Session.CrusadeManager.Active;
            
            crusadeEntityManager.SetBattleScene(_battleScene);
            crusadeEntityManager.ShowManagementUi();
            
            Finished();
        }
    }
}
