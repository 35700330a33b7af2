/*
 * Holds one reward notification until the coop battle map shows that its point is finished, then
 * grants the rewards and acknowledges the notification. Process stores the notification and tries
 * right away, and the constructor hooks TryApply to the map's state changes so that later changes
 * retry it. Dispose must be called to remove that hook.
 */
using System.Linq;
using Sh.Coop.BattleMap;
using Sh.ServerInteraction;

namespace Sh.Notifications {
    public class CoopPointRewardsProcessor : INotificationProcessor {
        private readonly ICoopBattleMap _battleMap;
        /// <summary>
        /// Only one notification waits at a time, so a new Process call replaces any earlier one
        /// not yet applied.
        /// </summary>
        private Notification _waitingNotification;

        public CoopPointRewardsProcessor(ICoopBattleMap battleMap) {
            _battleMap = battleMap;
            _battleMap.OnStateChanged += TryApply;
        }

        public void Process(Notification notification) {
            _waitingNotification = notification;
            TryApply();
        }

        private void TryApply() {
            // Outside our normal location nothing happens and the notification keeps waiting for a
            // later state change.
            if (Game.IsNotOurNormalLocation()) {
                return;
            }

            if (_waitingNotification == null) {
                return;
            }

            // With no active map there is nothing to wait for, so rewards are granted at once.
            if (!_battleMap.IsActive()) {
                CompleteApply();
                return;
            }

            CoopPointRewardNotification rewardData =
                _waitingNotification.GetExtension<CoopPointRewardNotification>(
                    CoopPointRewardNotification.Ext);
            Sh.Coop.BattleMap.Points.ICoopPoint point = _battleMap.GetPoints().GetPoint(rewardData.PointId);
            // An unknown point id is granted right away rather than left waiting forever.
            if (point == null) {
                CompleteApply();
                return;
            }

            Sh.Coop.BattleMap.History.ICoopHistoryFramePoint historyPoint = _battleMap.GetHistory()
                .GetLastFrame(rewardData.PointId);
            // Both the point and its last history frame must report completion; otherwise the
            // notification waits for the next OnStateChanged.
            if (point.IsCompleted() && historyPoint != null && historyPoint.IsComplete(true)) {
                CompleteApply();
            }
        }

        private void CompleteApply() {
            if (_waitingNotification == null) {
                return;
            }

            CoopPointRewardNotification rewardData =
                _waitingNotification.GetExtension<CoopPointRewardNotification>(
                    CoopPointRewardNotification.Ext);
            // The main rewards come first, then every bonus entry's list flattened into one
            // sequence.
            RewardsManager.GiveWithoutCheck(rewardData.RewardsList);
            RewardsManager.GiveWithoutCheck(rewardData.BonusRewardsList.SelectMany(e => e.RewardsList));
            NotificationCommand.Apply(_waitingNotification.Id);
            // Clearing the field makes later state changes do nothing until Process is called
            // again.
            _waitingNotification = null;
        }

        public void Dispose() {
            _battleMap.OnStateChanged -= TryApply;
        }
    }
}
