/*
 * Drives the prepare section of a battle point. The point is ready to complete once at least one
 * ally unit is selected. The travel button's state depends on whether a battle is being
 * calculated, whether the local participant leads, and whether the point is under battle. A
 * setViewModal callback from the owner is told, after each refresh and each start attempt, whether
 * the battle is calculating now. Starting the battle goes through the private HandleCompletePoint
 * overload, which takes the view.
 */
using System;
using Sh.Coop.BattleMap.Points;
using Sh.UnityUI.Dialogs.Coop;

namespace Sh.Coop.BattleMap.Presenters
{
    public class CoopPrepareBattlePointPresenter : CoopPreparePointPresenterBase
    {
        private readonly ICoopBattlePoint _point;
        /// <summary>
        /// Receives true while the point reports a battle calculating, false otherwise.
        /// </summary>
        private readonly Action<bool> _setViewModal;

        public CoopPrepareBattlePointPresenter(ICoopBattlePoint point, ICoopBattleMap battleMap,
            Action<bool> setViewModal)
            : base(point, battleMap)
        {
            _point = point;
            _setViewModal = setViewModal;
        }

        protected override bool IsPointReadyToComplete()
        {
            // Any selected ally unit counts; a count of zero keeps the point from completing.
            return _point.GetAllies().GetTotalSelectedUnitsCount() > 0;
        }

        public override void Refresh(ICoopPreparePointView view)
        {
            base.Refresh(view);

            _setViewModal(_point.IsBattleCalculateNow());
        }

        protected override void PrepareAllReady(ICoopPreparePointView view)
        {
            var participantsHolder = BattleMap.GetParticipants();
            var local = participantsHolder.GetLocal();

            // Four cases in order: while calculating, a desaturated button with a waiting note;
            // the leader gets an active button; the follower gets one only while the point is
            // under battle; otherwise the follower waits for the leader.
            if (_point.IsBattleCalculateNow())
            {
                view.SetPrepareTravelButton(
                    CoopPrepareButtonSettings.CreateDesaturated(
                        Localization.Get(
                            BattleMap.GetParticipants().LocalIsLeader()
                                ? "LID.Coop.BattlePoint.Leader.Complete"
                                : "LID.Coop.BattlePoint.Follower.Complete")),
                    Localization.Get("LID.Coop.Point.Waiting.Server")
                );
            }
            else if (participantsHolder.LocalIsLeader())
            {
                view.SetPrepareTravelButton(
                    CoopPrepareButtonSettings.CreateGlow(
                        Localization.Get("LID.Coop.BattlePoint.Leader.Complete"),
                        () => { HandleCompletePoint(view); }),
                    string.Empty
                );
            }
            else if (BattleMap.IsPointUnderBattleNow(_point))
            {
                view.SetPrepareTravelButton(
                    CoopPrepareButtonSettings.CreateGlow(
                        Localization.Get("LID.Coop.BattlePoint.Follower.Complete"),
                        () => { HandleCompletePoint(view); }),
                    string.Empty
                );
            }
            else
            {
                view.SetPrepareTravelButton(
                    CoopPrepareButtonSettings.CreateNotAvailable(
                        local,
                        Localization.Get("LID.Coop.Point.Complete")),
                    Localization.Get("LID.Coop.Point.Waiting.Leader.Complete")
                );
            }
        }

        protected override void HandleCompletePoint()
        {
            // does nothing
        }

        private void HandleCompletePoint(ICoopPreparePointView view)
        {
            // If readiness has been lost, the view is redrawn instead of the battle being started.
            if (!IsAllReadyToComplete())
            {
                Refresh(view);
                return;
            }

            // The button is redrawn only when the start request returns true; the modal state is
            // updated either way.
            if (_point.PerformStartBattle())
            {
                PrepareAllReady(view);
            }

            _setViewModal(_point.IsBattleCalculateNow());
        }
    }
}
