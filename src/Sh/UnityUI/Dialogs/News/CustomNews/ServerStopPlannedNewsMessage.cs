/*
 * A client-side news message announcing planned server maintenance at a Unix time. The reception
 * time is the server time at construction. The stop date and time are shown shifted by a given
 * number of hours, and that offset is printed with a sign. The message expires three hours after
 * the stop time. Read state is stored under a key made from the stop time alone, so it carries no
 * rewards and no social links.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.Settings;
using Sh.Utils.Log;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ServerStopPlannedNewsMessage : INewsMessage
    {
        private readonly int _receptionTime;
        private bool _wasRead;
        private readonly int _stopTime;
        private readonly int _additionalHours;

        public ServerStopPlannedNewsMessage(int unixTime, int additionalLocalHours)
        {
            _stopTime = unixTime;
            _additionalHours = additionalLocalHours;
            _receptionTime = GameTime.ServerTime;
        }

        public string LocalizedHeader => Localization.Get("LID.News.MaintenanceSoon.Title");

        public string LocalizedText
        {
            get
            {
                // Examples: 3 gives "+3", -5 gives "-5", and 0 gives "+0".
                var hoursString = _additionalHours >= 0 ? "+" + _additionalHours : "-" + Math.Abs(_additionalHours);
                return Localization.Get("LID.News.MaintenanceSoon.Content", StopDate, StopTime, hoursString);
            }
        }

        public string StopTime {
            get {
                // The hour offset is added in seconds before formatting; for example, an offset of
                // 2 adds 7200 seconds to _stopTime.
                var additionalSeconds = _additionalHours*3600;
                return DateUtils.GetTimeOfDay(_stopTime + additionalSeconds);
            }
        }

        public string StopDate {
            get {
                var additionalSeconds = _additionalHours*3600;
                return DateUtils.GetDate(_stopTime + additionalSeconds);
            }
        }

        public IList<Reward> Rewards => new List<Reward>();

        public bool RewardWasClaimed => false;

        public string Image => "newsMailLibrary";
        /// <summary>
        /// In-memory only and false for each new instance; IsValuable reads the stored flag
        /// instead.
        /// </summary>
        public bool WasRead => _wasRead;

        public bool CanExpireByTime => true;

        public string NpcImage => String.Empty;

        public string MessageBackPicture => String.Empty;

        /// <summary>
        /// Stays valuable until the read flag for this stop time has been stored.
        /// </summary>
        public bool IsValuable() => !SharedData.AccountDependent.LoadBool(WasReadSharedDataKey);

        public bool IsExpired() => GetLeftTimeToExpire() <= 0;

        public bool HasFacebookLink() => false;

        public void OpenFacebook()
        {
        }

        public bool HasVkLink() => false;

        public void OpenVk()
        {
        }

        public int GetLeftTimeToExpire() {
            // Seconds left = stop time − current server time + 10800. For example, a stop one hour
            // away leaves 14400, and IsExpired turns true when this reaches 0, three hours after
            // the stop.
            return _stopTime - GameTime.ServerTime+ 3*60*60;
        }

        public void SetWasRead()
        {
            // Writes storage only on the first read by this instance.
            if (!WasRead)
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            _wasRead = true;
        }

        /// <summary>
        /// Only the stop time is in the key, so two messages for the same stop share one read flag.
        /// </summary>
        private string WasReadSharedDataKey => "ServerStopPlannedNewsMessage.wasRead_" + _stopTime;

        public void CollectRewards()
        {
            // The message has no rewards, so a call here is only logged as an error.
            Logger.Error("ServerStopPlannedNewsMessage.CollectRewards invalid function call!");
        }

        public INotificationMessageTrigger GetNotificationMessageTrigger()
        {
            return new NotificationMessageController.NewsTrigger(this);        
        }

        public bool ShouldBeDisplayedInAdvancedContent()
        {
            return false;
        }

        public void OnRemove()
        {
        }

        public void OnShow() {
        }

        public int ReceptionTime => _receptionTime;
    }
}
