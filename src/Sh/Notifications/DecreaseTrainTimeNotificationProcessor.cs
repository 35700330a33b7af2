/*
 * Applies a training time cut earned by watching an ad. It acknowledges the notification, finds
 * the ad settings for its placement, then shortens the training of the first room that trains that
 * stat.
 */
using System.Linq;
using Sh.Rooms;
using Sh.Settings;
using Sh.Utils.Log;

namespace Sh.Notifications {
    public class DecreaseTrainTimeNotificationProcessor : INotificationProcessor {
        public void Process(Sh.ServerInteraction.Notification notification) {
            Sh.ServerInteraction.TrainTimeReductionNotification data =
                notification.GetExtension<Sh.ServerInteraction.TrainTimeReductionNotification>(
                    Sh.ServerInteraction.TrainTimeReductionNotification.Ext);
            // This comes before the lookups, so a missing setting or room still uses up the
            // notification with no reduction given.
            Sh.ServerInteraction.NotificationCommand.Apply(notification.Id);
            
            TrainingAdsSettings settings = DataHelper.TrainingAds.GetTrainAdsSettingsByPlacement(data.AdsPlacement);
            if (settings == null) {
                Logger.Error("can't find settings for adsPlacement " + data.AdsPlacement);
                return;
            }

            // Only the first matching room is used, even if other rooms train the same stat.
            RoomBase room = Game.Instance.Location.Rooms.FirstOrDefault(item =>
                item.GetTraining() != null && item.GetTraining().GetTrainStat() == settings.TrainedStat);
            if (room == null || room.IsUnderConstruction()) {
                return;
            }
            
            room.GetTraining().ApplyTimeDecreaseByWatchingVideo();
        }

        public void Dispose() {
        }
    }
}
