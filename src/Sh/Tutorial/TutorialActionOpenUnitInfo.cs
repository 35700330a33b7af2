/*
 * Opens the unit info dialog for the configured unit id when the action starts, and reports
 * complete once the dialog has been shown.
 */
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Tutorial
{
    public class TutorialActionOpenUnitInfo : BaseTutorialAction
    {
        private int _unitId;
        private bool _showed;

        public TutorialActionOpenUnitInfo(TutorialAction action)
        {
            _unitId = action.GetExtension<TutorialOpenUnitInfo>(TutorialOpenUnitInfo.Ext).UnitId;
        }

        protected override void OnStart()
        {
            // A zero id is rejected with an error log before any lookup, leaving _showed false.
            if (_unitId == 0)
            {
                Logger.Error("unit id can't be zero!");
                return;
            }

            var unit = Game.Instance.Location.Units.GetUnitById(_unitId);
            Main.Instance.GuiManager.ShowDialog<UnitInfoDialog>().Init(unit);
            _showed = true;
        }

        protected override void OnStop()
        {
        }

        public override bool IsComplete()
        {
            return _showed;
        }
    }
}
