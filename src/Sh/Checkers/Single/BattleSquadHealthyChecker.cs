/*
 * Passes only when no unit in the given battle squad stats reports damage through its helper. When
 * the check fails, it offers a yes/no warning with the localized message. A yes answer calls
 * AddThisToCache and then the success callback; a no answer leaves the callback uncalled.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI;
using Sh.Units.Stats;

namespace Sh.Checkers.Single
{
    public class BattleSquadHealthyChecker : CachedSingleChecker
    {
        private readonly IList<UnitStats> _battleSquadStats;
        private readonly string _messageLid;


        public BattleSquadHealthyChecker(IList<UnitStats> battleSquadStats, string messageLid)
        {
            _battleSquadStats = battleSquadStats;
            _messageLid = messageLid;
        }


        protected override bool InternalCheck()
        {
            // An empty squad list passes, because Any returns false when there are no items.
            return !_battleSquadStats.Any(item => item.Helper().IsDamaged());
        }


        public override string GetNotificationMessage()
        {
            return Localization.Get(_messageLid);
        }


        public override void ShowDialog(Action successCallback)
        {
            var dialog = Main.Instance.GuiManager.ShowDialog<SimpleDialog>();
            dialog.InitYesNoDialog(Localization.Get("LID.Attention"), Localization.Get(_messageLid),
                Localization.Get("LID.Yes"), Localization.Get("LID.No"));
            // The handler is added with += so any other handlers on the dialog stay attached.
            dialog.OnYesNo += value =>
            {
                if (value) {
                    AddThisToCache();
                    successCallback();
                }
            };
        }


        public override bool HasDialog()
        {
            return true;
        }
    }
}
