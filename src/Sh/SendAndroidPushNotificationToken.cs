using Sh.ServerInteraction;

namespace Sh
{
    /// <summary>
    /// Sends the device's push notification token to the server, when the device has one.
    /// </summary>
    public class SendAndroidPushNotificationToken : LoadingBaseTask
    {
        protected override void Perform()
        {
            string token = DeviceUtils.GetAndroidPushNotificationToken();
            if (!string.IsNullOrEmpty(token))
            {
                SetPushNotificationTokenCommand.Send(token);
            }
            Finished();
        }
    }
}
