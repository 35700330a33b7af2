using UnityEngine;

namespace Sh
{
    public class CheckSupportTicketsStatus : LoadingBaseTask
    {
        private static bool _performed;
        const string SupportTicketCheckTimestamp = "SupportTicketCheckTimestamp";
        private const int period = 12 * 60 * 60;

        protected override void Perform()
        {
#if UNITY_ANDROID
            int lastCheck = SharedData.Common.LoadInt(SupportTicketCheckTimestamp, 0);
            if (GameTime.ServerTime < 0 || GameTime.ServerTime - lastCheck < period)
            {
                Finished();
                return;
            }

            AndroidJavaClass mgq = new AndroidJavaClass("com.my.hustlecastle.Support");
            mgq.CallStatic("checkTickets");
            SharedData.Common.SaveInt(SupportTicketCheckTimestamp, GameTime.ServerTime);
#endif
            Finished();
        }
    }
}
