/*
 * Base for presenters of a single point on the coop battle map. It opens the point's dialog when
 * the point is visited, keeps it in step with server state and time, and tears down on the point's
 * dispose event. Subclasses supply ShowView, OnCloseView and OnDispose, and may override the ready
 * rule and the time-ended hook. While the dialog is open, the map history is locked to the point
 * and server-state events are followed; closing reverses both. One participant presenter per
 * participant is made up front and looked up by id.
 */
using System.Collections.Generic;
using Sh.Coop.BattleMap.Points;
using Sh.UnityUI.Dialogs.Coop;
using Sh.Utils.Log;

namespace Sh.Coop.BattleMap.Presenters
{
    public abstract class CoopPointPresenter
    {
        protected readonly ICoopBattleMap BattleMap;

        private readonly ICoopPoint _point;

        private ICoopPointInfoView _view;

        /// <summary>
        /// Keyed by participant id and built once from the participants present at construction.
        /// </summary>
        private readonly Dictionary<int, CoopParticipantPresenter> _participantPresenters;

        protected CoopPointPresenter(ICoopPoint point, ICoopBattleMap battleMap)
        {
            _point = point;
            BattleMap = battleMap;
            _point.OnVisit += TryShow;
            _point.OnDispose += HandleDispose;

            _participantPresenters = new Dictionary<int, CoopParticipantPresenter>();
            foreach (var participant in battleMap.GetParticipants())
            {
                // Add throws on a duplicate participant id.
                _participantPresenters.Add(
                    participant.GetId(),
                    new CoopParticipantPresenter(this, battleMap, participant, point));
            }

            // TimeStepPerformed is an event on a global updater, so HandleDispose removes it.
            Main.Instance.TimeUpdater.TimeStepPerformed += HandleTimeStep;
        }

        protected virtual void HandleDispose()
        {
            _point.OnVisit -= TryShow;
            _point.OnDispose -= HandleDispose;
            Main.Instance.TimeUpdater.TimeStepPerformed -= HandleTimeStep;

            OnDispose();
        }

        private void TryShow()
        {
            // A visit is checked in order: availability, completion, coop time ended, then a view
            // already open. Each failed check only shows a message or logs an error.
            if (!_point.IsAvailable())
            {
                Main.Instance.GuiManager.ShowMessage(_point.GetRestrictionMessage());
                return;
            }

            if (_point.IsCompleted())
            {
                Main.Instance.GuiManager.ShowMessage(
                    Localization.Get("LID.Coop.Point.Completed$1", Localization.Get(_point.GetTitleLid())));
                return;
            }

            if (BattleMap.IsCoopTimeEnded())
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.ActionTimeEnded"));
                return;
            }

            if (_view != null)
            {
                Logger.Error("CoopPointPresenter.Show: _view != null");
                return;
            }

            // Order matters: the view must exist before the close handler is set and server state
            // is followed. The direct HandleServerStateChanged call sets the waiting label at
            // once.
            _view = ShowView();
            BattleMap.GetHistory().Lock(_point);
            _view.SetOnCloseHandler(HandleCloseView);
            _view.SetWaitingForServerStateLabel(Localization.Get("LID.Rating.Wait.Server.Response"));
            _point.OnServerStateChanged += HandleServerStateChanged;
            HandleServerStateChanged();
        }

        private void HandleCloseView()
        {
            _point.OnServerStateChanged -= HandleServerStateChanged;
            // Undoes TryShow: it unsubscribes, ends the visit, unlocks the history, then lets the
            // subclass clear its view before _view is nulled.
            _point.StopVisiting();
            BattleMap.GetHistory().Unlock();
            OnCloseView();
            _view = null;
        }

        private void HandleTimeStep()
        {
            // On each time step, an open view is closed once the map is finishing, and then the
            // subclass's time-ended hook runs.
            if (_view != null && BattleMap.IsFinishing())
            {
                _view.Close();
                HandleTimeEnded();
            }
        }

        protected virtual void HandleServerStateChanged()
        {
            if (_view != null)
            {
                if (BattleMap.IsFinishing())
                {
                    _view.Close();
                    return;
                }

                // The waiting label shows while the point has no server state.
                _view.SetWaitingForServerState(!_point.HasServerState());
            }
        }

        private CoopParticipantPresenter GetParticipantPresenter(ICoopParticipant participant)
        {
            // A missing id logs an error and returns null, which RefreshParticipant skips.
            if (!_participantPresenters.TryGetValue(participant.GetId(), out var presenter))
            {
                Utils.Log.Logger.ErrorFormat("CoopParticipantPresenter not found {0}", participant.GetId());
            }

            return presenter;
        }

        protected void RefreshParticipant(ICoopParticipant participant, ICoopPointSelectedPointParticipantView view)
        {
            var presenter = GetParticipantPresenter(participant);
            presenter?.Refresh(view);
        }

        /// <summary>
        /// The default allows the toggle; subclasses add their own checks and messages.
        /// </summary>
        public virtual bool CanToggleReadyState()
        {
            return true;
        }

        protected virtual void HandleTimeEnded()
        {
        }

        protected abstract ICoopPointInfoView ShowView();

        protected abstract void OnCloseView();

        protected abstract void OnDispose();
    }
}
