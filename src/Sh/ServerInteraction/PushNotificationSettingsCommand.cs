using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh.ServerInteraction
{
    /// <summary>
    /// Which push notifications the player turned off, and whether iOS granted the permission:
    /// sent when the player changes them, taken from the server's settings.
    /// </summary>
    public static class PushNotificationSettingsCommand
    {
        public static void Send(IList<int> disabledTypes, bool iosPermissionGranted)
        {
            ServerConnector.Instance.Send(new ExtendedGameRequest<UpdatePushNotificationSettingsRequest>(BaseRequest.Types.Type.UPDATE_PUSH_NOTIFICATION_SETTINGS,
                UpdatePushNotificationSettingsRequest.Cmd, new UpdatePushNotificationSettingsRequest(disabledTypes, iosPermissionGranted)));
        }

        public static void Process(BaseResponse response)
        {
            PushNotificationSettingsResponse settings = response.GetExtension(PushNotificationSettingsResponse.Cmd);
            PushNotificationsManager.SetNotificationSettings(settings.DisabledTypesList.ToList(), settings.IosPermissionGranted);
        }
    }
}
