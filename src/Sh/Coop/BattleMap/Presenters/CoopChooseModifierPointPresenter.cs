/*
 * Presents a choose-modifier point of the coop battle map. Its dialog shows, for the leader and
 * the follower, the modifiers each may pick, in a not-selected or a selected layout depending on
 * the point's state. It builds on the shared point presenter lifecycle and hands work to three
 * helpers. A prepare presenter handles the ready/complete controls, an info presenter opens when a
 * modifier is tapped, and a result presenter appears once the map reports the choice complete.
 * Server state changes refresh the whole dialog, and the ready toggle is refused until the local
 * participant has selected a modifier.
 */
using System.Linq;
using Sh.Coop.BattleMap.History;
using Sh.Coop.BattleMap.Points;
using Sh.LocationState;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.Dialogs.Coop.BattleMap;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopChooseModifierPointPresenter : CoopPointPresenter
    {
        /// <summary>
        /// Rich-text colour codes wrapped around participant titles; IsBuffsChoose for the
        /// participant picks which one.
        /// </summary>
        private static readonly string BuffColor = "#7FB287FF";
        private static readonly string DebuffColor = "#E6691DFF";

        private readonly ICoopChooseModifierPoint _point;
        private readonly CoopPrepareChooseModifierPointPresenter _preparePointPresenter;
        private readonly CoopChooseModifierResultPresenter _resultPresenter;
        private readonly CoopChooseModifierInfoPresenter _modifierInfoPresenter;

        private ICoopChooseModifierPointView _view;

        public CoopChooseModifierPointPresenter(ICoopChooseModifierPoint point, ICoopBattleMap battleMap) : base(point,
            battleMap)
        {
            _point = point;
            _preparePointPresenter = new CoopPrepareChooseModifierPointPresenter(_point, battleMap);
            _modifierInfoPresenter = new CoopChooseModifierInfoPresenter(_point, battleMap);
            _resultPresenter = new CoopChooseModifierResultPresenter(battleMap);

            // This is a map-wide event, so completions of other points arrive here too and the
            // handler filters them by point id.
            battleMap.OnChooseModifiersComplete += HandleCompleteChooseModifier;
        }

        protected override void OnDispose()
        {
            // Unsubscribes the helpers and this presenter from map events; the base calls this
            // when the point is disposed.
            _modifierInfoPresenter.Dispose();
            _resultPresenter.Dispose();
            BattleMap.OnChooseModifiersComplete -= HandleCompleteChooseModifier;
        }

        protected override ICoopPointInfoView ShowView()
        {
            _view = Main.Instance.GuiManager.ShowDialog<CoopChooseModifierPointDialog>();
            _view.SetTitle(Localization.Get("LID.Coop.ChooseModifiersPoint.Title"));
            // _view is assigned before Refresh, because Refresh returns early while it is null.
            Refresh();

            return _view;
        }

        private void Refresh()
        {
            if (_view == null)
            {
                return;
            }

            _view.SetDescription(Localization.Get(_point.GetDescriptionLid()));

            var participantsHolder = BattleMap.GetParticipants();
            var leader = participantsHolder.GetLeader();
            var follower = participantsHolder.GetFollower();

            // Both participants get the same layout. Each layout call receives a callback that
            // fills its participant view through the matching PrepareParticipant overload.
            _view.SetSelected(_point.IsSelected());
            if (_point.IsSelected())
            {
                _view.Leader.SetSelectedPointState(view => { PrepareParticipant(view, leader); });
                _view.Follower.SetSelectedPointState(view => { PrepareParticipant(view, follower); });
            }
            else
            {
                _view.Leader.SetNotSelectedPointState(view => { PrepareParticipant(view, leader); });
                _view.Follower.SetNotSelectedPointState(view => { PrepareParticipant(view, follower); });
            }

            // The prepare section is refreshed on every call, after the participants.
            _preparePointPresenter.Refresh(_view.PrepareView);
        }

        private void PrepareParticipant(ICoopChooseModifierPointNotSelectedParticipant view,
            ICoopParticipant participant)
        {
            // Not-selected layout: only a title and a clickable modifier list, with no selection
            // mark or ready state.
            var buffsChoose = _point.IsBuffsChoose(participant);
            var titleLid = buffsChoose ? "LID.Coop.ChooseModifiersPoint.Buff" : "LID.Coop.ChooseModifiersPoint.Debuff";
            var title = $"<color={(buffsChoose ? BuffColor : DebuffColor)}>{Localization.Get(titleLid)}</color>";
            view.SetTitle(title);
            view.SetModifiers(_point.GetModifiers(participant).ToList(),
                modifier => { _modifierInfoPresenter.Show(modifier, participant); });
        }

        private void PrepareParticipant(ICoopChooseModifierPointSelectedPointParticipant view,
            ICoopParticipant participant)
        {
            view.SetParticipant(participant);
            // Local means this client's participant, compared against Game.Id; it picks the Local
            // or Remote title text.
            var isLocal = participant.GetId() == Game.Id;
            var buffsChoose = _point.IsBuffsChoose(participant);
            string title;
            if (buffsChoose)
            {
                var titleLid = isLocal
                    ? "LID.Coop.ChooseModifiersPoint.Buff.Local"
                    : "LID.Coop.ChooseModifiersPoint.Buff.Remote";
                title = $"<color={BuffColor}>{Localization.Get(titleLid)}</color>";
            }
            else
            {
                var titleLid = isLocal
                    ? "LID.Coop.ChooseModifiersPoint.Debuff.Local"
                    : "LID.Coop.ChooseModifiersPoint.Debuff.Remote";
                title = $"<color={DebuffColor}>{Localization.Get(titleLid)}</color>";
            }

            view.SetTitle(title);

            view.SetModifiers(_point.GetModifiers(participant).ToList(),
                _point.GetSelectedModifier(participant),
                modifier => { _modifierInfoPresenter.Show(modifier, participant); });

            // The ready state and ready button come from the base class, through this
            // participant's presenter.
            RefreshParticipant(participant, view);
        }

        protected override void OnCloseView()
        {
            // Cleared so that Refresh and the completion handler stop using the closed dialog.
            _view = null;
        }

        protected override void HandleServerStateChanged()
        {
            // The base class closes the view when the map is finishing and sets the waiting label.
            // The refresh is skipped while the map is inactive.
            base.HandleServerStateChanged();
            if (!BattleMap.IsActive())
            {
                return;
            }

            if (_view != null)
            {
                Refresh();
            }
        }

        private void HandleCompleteChooseModifier(ICoopChooseModifierPoint point)
        {
            // Ignores completions of other points.
            if (point == null || point.GetId() != _point.GetId())
            {
                return;
            }

            if (_view != null)
            {
                // Both dialogs are closed even when the coop map state is not active. The result
                // dialog is shown only while it is.
                _view.Close();
            }

            _modifierInfoPresenter.CloseView();

            if (!IsCoopOpened())
            {
                return;
            }

            // The last history frame for this point supplies each participant's choice. A null
            // frame is handled by the result presenter, which closes the dialog it was given.
            var historyFrame = BattleMap.GetHistory().GetLastFrame<ICoopHistoryFrameChooseModifiers>(_point.GetId());

            _resultPresenter.Prepare(Main.Instance.GuiManager.ShowDialog<CoopChooseModifierResultDialog>(),
                historyFrame);
        }

        private static bool IsCoopOpened()
        {
            return MainStateCoopBattleMap.IsActive();
        }

        public override bool CanToggleReadyState()
        {
            // The local participant must have a selected modifier before ready can be toggled;
            // otherwise a message is shown and false is returned.
            if (_point.GetSelectedModifier(BattleMap.GetParticipants().GetLocal()) == null)
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.Coop.ChooseModifiersPoint.Selection.Empty"));
                return false;
            }

            return true;
        }

        protected override void HandleTimeEnded()
        {
            // Both helpers close their dialogs only if the map reports that it is finishing.
            _modifierInfoPresenter.HandleStateChanged();
            _resultPresenter.HandleStateChanged();
        }
    }
}
