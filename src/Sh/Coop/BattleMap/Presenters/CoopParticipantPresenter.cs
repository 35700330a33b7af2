/*
 * Draws one participant's ready state at a point and, for the local participant only, a ready
 * button that toggles it. The owning point presenter keeps one instance per participant and calls
 * Refresh with the view. A toggle passes the owner's CanToggleReadyState and the map and point
 * checks before the point is asked to toggle. The view is then refreshed at once and again when
 * the toggle callback fires.
 */
using Sh.Coop.BattleMap.Points;
using Sh.UnityUI.Dialogs.Coop;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopParticipantPresenter
    {
        private readonly CoopPointPresenter _owner;
        private readonly ICoopParticipant _participant;
        private readonly ICoopPoint _point;
        private readonly ICoopBattleMap _battleMap;

        public CoopParticipantPresenter(CoopPointPresenter owner, ICoopBattleMap battleMap,
            ICoopParticipant participant, ICoopPoint point)
        {
            _owner = owner;
            _battleMap = battleMap;
            _participant = participant;
            _point = point;
        }

        private void RefreshImpl(ICoopPointSelectedPointParticipantView view)
        {
            view.SetParticipant(_participant);
            // The button is reset to not desaturated on every refresh.
            view.ReadyButton.SetDesaturated(false);

            var ready = _point.IsReady(_participant);
            view.ReadyStateView.SetReady(ready
                , Localization.Get(ready ? "LID.Coop.Participant.Ready" : "LID.Coop.Participant.NotReady")
            );

            if (_participant.GetId() == Game.Id)
            {
                view.ReadyButton.SetVisible(true);
                // The button offers the opposite action: when ready it shows Cancel, when not
                // ready it shows Apply, and SetReady receives the negated flag.
                view.ReadyButton.SetReady(!ready
                    , Localization.Get(ready ? "LID.Coop.Participant.Ready.Cancel" : "LID.Coop.Participant.Ready.Apply")
                );
                view.ReadyButton.SetHandler(() => { HandleToggleReadyState(view); });
            }
            else
            {
                view.ReadyButton.SetVisible(false);
            }
        }

        public void Refresh(ICoopPointSelectedPointParticipantView view)
        {
            // IsNull lets a view report that it is gone; nothing is drawn then.
            if (view == null || view.IsNull())
            {
                return;
            }

            RefreshImpl(view);
            // While the map waits for server state, the toggle handler just set is replaced with
            // one that only shows a waiting message. A remote participant's hidden button gets it
            // too.
            if (_battleMap.IsWaitingForServerState())
            {
                view.ReadyButton.SetHandler(() =>
                {
                    Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server"));
                });
            }
        }


        private void HandleToggleReadyState(ICoopPointSelectedPointParticipantView view)
        {
            // Checks run in order: the owner's own rule, which shows its own message, then a
            // remote participant who is leaving, then whether the point allows the change.
            if (!_owner.CanToggleReadyState())
            {
                return;
            }

            if (_battleMap.GetParticipants().GetRemote().IsLeaving())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.BattleMap.Leave"));
                return;
            }

            if (!_point.CanChangePoint())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Change.Ready.Forbidden"));
                return;
            }

            // Refresh runs now and again when the toggle callback fires, so the view updates right
            // away and again afterwards.
            _point.ToggleReadyState(() => { Refresh(view); });
            Refresh(view);
        }
    }
}
