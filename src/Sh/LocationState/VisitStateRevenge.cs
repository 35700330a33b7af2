/*
 * Scout state for a revenge attack. The attack button sends a revenge request only while the
 * revenge window is still open, and shows a message once it has expired. Changing opponent does
 * nothing. Responses and errors go through the scout state's shared handlers.
 */
using Sh.Battle;
using Sh.ServerInteraction;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.LocationState
{
    public class VisitStateRevenge : VisitStateScout
    {

        private readonly int _revengedBattleStartTime;

        public VisitStateRevenge(ScoutPlayerResponse scoutInfo) : base(scoutInfo)
        {
            _revengedBattleStartTime = scoutInfo.RevengedBattleStartTime;
        }

        protected override void OnAttackButtonClicked()
        {
            // Revenge stays available while less than RevengeTtlSeconds has passed since the
            // revenged battle started. Example: start 1000 and TTL 3600 allow the attack at server
            // time 4500 (3500 < 3600), but not at 4600.
            var isRevengeExists = GameTime.ServerTime - _revengedBattleStartTime < DataHelper.Pvp.GetPvpSettings().RevengeTtlSeconds;
            if (isRevengeExists)
            {
                BattleCommands.SendAttackRevenge(_revengedBattleStartTime, Game.Instance.Location.Owner.Id,
                    OnTravelPointResponse, OnError);
            }
            else
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.AttackLog.Revenge.Not.Exists"));
            }
        }

        //Changing opponent is prohibited for revenge
        protected override void OnChangeOpponentButtonClicked()
        {
        }
    }
}
