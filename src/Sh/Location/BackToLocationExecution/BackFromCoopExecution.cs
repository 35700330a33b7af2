/*
 * On return from a coop battle, reopens the coop battle map view and visits the point that was
 * passed in. Nothing happens without a point or an active map. A map in its finishing phase is
 * finished instead of shown, and no visit follows.
 */
using Sh.Coop.BattleMap;
using Sh.Coop.BattleMap.Points;

namespace Sh.Location.BackToLocationExecution
{
    public class BackFromCoopExecution : IBackToLocationExecution
    {
        private readonly ICoopBattleMap _battleMap;

        private readonly ICoopBattlePoint _point;

        public BackFromCoopExecution(ICoopBattleMap battleMap, ICoopBattlePoint point)
        {
            _battleMap = battleMap;
            _point = point;
        }

        public void Execute()
        {
            if (_point == null || _battleMap == null || !_battleMap.IsActive())
            {
                return;
            }

            if (_battleMap.IsFinishing())
            {
                _battleMap.Finish();
                return;
            }

            Main.Instance.GuiManager.CloseActiveDialogs();
            Main.Instance.Session.Coop.ViewHolder.ShowCurrentView();

            // A completed point is not visited again, though the view is still shown.
            if (!_point.IsCompleted())
            {
                _point.Visit();
            }
        }

        public int GetPriority()
        {
            return 1;
        }
    }
}
