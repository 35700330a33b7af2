/*
 * Drives a coop point's prepare view from the battle map's participant state and the point's
 * state. Refresh picks one state, checked in priority order: remote participant leaving, point not
 * yet selected, everyone ready, then one of several waiting messages. Buttons are offered to the
 * leader and disabled for everyone else. Subclasses supply the extra completion condition and the
 * completion action. Selecting a point re-runs Refresh once straight away and again when the
 * point's selection callback fires.
 */
using Sh.Coop.BattleMap.Points;
using Sh.Coop.BattleMap.Participants;
using Sh.UnityUI.Dialogs.Coop;
using Sh.UnityUI.GuiSystem;
using static Sh.UnityUI.SimpleTooltip;

namespace Sh.Coop.BattleMap.Presenters
{
    public abstract class CoopPreparePointPresenterBase
    {
        private readonly ICoopPoint _point;
        protected readonly ICoopBattleMap BattleMap;

        protected abstract bool IsPointReadyToComplete();
        protected abstract void HandleCompletePoint();

        protected CoopPreparePointPresenterBase(ICoopPoint point, ICoopBattleMap battleMap)
        {
            _point = point;
            BattleMap = battleMap;
        }

        private void RefreshImpl(ICoopPreparePointView view)
        {
            // Leaving takes priority over everything else, so none of the point buttons are set up
            // in that case.
            if (BattleMap.GetParticipants().GetRemote().IsLeaving())
            {
                PrepareLeaving(view);
                return;
            }
			
            // Clears any leave display left over from an earlier refresh that took the leaving
            // branch.
            view.SetLeave(false);
			
            if (!_point.IsSelected())
            {
                PrepareNotSelected(view);
                return;
            }

            if (IsAllReadyToComplete())
            {
                PrepareAllReady(view);
            }
            else
            {
                // Every branch below shows an unavailable button and differs only in the message.
                // If the local participant is not ready, the message is Waiting.Local. If the
                // local participant is ready but someone else is not, it is Waiting.Remote. If all
                // participants are ready but the subclass condition fails, it is the plain Waiting
                // text.
                var local = BattleMap.GetParticipants().GetLocal();
                if (!_point.IsReady(local))
                {
                    view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateNotAvailable(local, Localization.Get("LID.Coop.Point.Complete")),
                        Localization.Get("LID.Coop.Point.Waiting.Local")); 
                }
                else
                {
                    // The local participant is in this loop too, but it was just found ready, so
                    // only another participant can make the check fail.
                    foreach (var participant in BattleMap.GetParticipants())
                    {
                        if (!_point.IsReady(participant))
                        {
                            view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateNotAvailable(local, Localization.Get("LID.Coop.Point.Complete")),
                                Localization.Get("LID.Coop.Point.Waiting.Remote"));
                            return;
                        }
                    }
                    view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateNotAvailable(local, Localization.Get("LID.Coop.Point.Complete")),
                        Localization.Get("LID.Coop.Point.Waiting"));
                }
            }
        }

        public virtual void Refresh(ICoopPreparePointView view)
        {
            if (view == null || view.IsNull())
            {
                return;
            }
            
            // The wait handler is applied after RefreshImpl so its click handler is the last one
            // set on the view.
            RefreshImpl(view);
			
            if (BattleMap.IsWaitingForServerState())
            {
                PrepareWaitingForServerState(view);
            }
        }

        private void PrepareLeaving(ICoopPreparePointView view)
        {
            view.SetLeaveInfo(Localization.Get("LID.Coop.BattleMap.Leave"), HandleShowLeavingTooltip);
            view.SetLeave(true);
        }

        private void PrepareWaitingForServerState(ICoopPreparePointView view)
        {
            view.SetClickHandler(() => Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Coop.Point.Waiting.Server")));
        }

        private void HandleShowLeavingTooltip(ISimpleTooltipContent context)
        {
            context.SetText(Localization.Get("LID.Coop.BattleMap.Leave.Description"));
        }

        private void PrepareNotSelected(ICoopPreparePointView view)
        {
            if (BattleMap.GetParticipants().LocalIsLeader())
            {
                view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateOrange(Localization.Get("LID.Coop.Point.Select"),
                        () => HandleSelectPoint(view)),
                    string.Empty);
            }
            else
            {
                view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateNotAvailable(BattleMap.GetParticipants().GetLocal(), Localization.Get("LID.Coop.Point.Select")),
                    Localization.Get("LID.Coop.Point.Waiting.Leader.Start"));
            }
        }

        /// <summary>
        /// Virtual so subclasses can change the all-ready presentation. In the base version, the
        /// leader's button shows the Waiting.Server text when CanChangePoint is false, and an empty
        /// string otherwise.
        /// </summary>
        protected virtual void PrepareAllReady(ICoopPreparePointView view)
        {
            if (BattleMap.GetParticipants().LocalIsLeader())
            {
                view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateGlow(Localization.Get("LID.Coop.Point.Complete"),
                        HandleCompletePoint),
                    _point.CanChangePoint() ? string.Empty : Localization.Get("LID.Coop.Point.Waiting.Server"));
            }
            else
            {
                view.SetPrepareTravelButton(CoopPrepareButtonSettings.CreateNotAvailable(BattleMap.GetParticipants().GetLocal(), Localization.Get("LID.Coop.Point.Complete")),
                    Localization.Get("LID.Coop.Point.Waiting.Leader.Complete"));
            }
        }

        /// <summary>
        /// All three conditions must hold: the point is selected, every participant is ready, and
        /// the subclass condition passes. An empty participant collection passes the loop, leaving
        /// the decision to the subclass.
        /// </summary>
        protected bool IsAllReadyToComplete()
        {
            if (!_point.IsSelected())
            {
                return false;
            }
            
            foreach (var participant in BattleMap.GetParticipants())
            {
                if (!_point.IsReady(participant))
                {
                    return false;
                }
            }

            return IsPointReadyToComplete();
        }

        protected void HandleSelectPoint(ICoopPreparePointView view)
        {
            // The same guard as the UI: only the leader may select, and only once. Any other call
            // is logged and ignored.
            if (_point.IsSelected() || !BattleMap.GetParticipants().LocalIsLeader())
            {
                Utils.Log.Logger.Error("HandleSelectPoint fail");
                return;
            }

            // The callback refreshes the view again when the selection finishes; the immediate
            // Refresh below shows the view in the meantime.
            _point.PerformSelect(() => Refresh(view));
            
            Refresh(view);
        }
    }
}
