/*
 * Records per offer, in account-dependent storage, when the offer was last displayed, and answers
 * whether it was ever shown or shown during the current day. The value is saved as whole seconds,
 * and -1 stands for never displayed. It is loaded in the constructor and written again on each
 * DisplayedNow.
 */
using System;
using UnityEngine;

namespace Sh.Offers
{
    public class OfferStatusStorageData
    {
        private const int WasNotDisplayedTime = -1;

        private readonly int _offerId;

        private int _lastDisplayTimeLocalTime;

        public OfferStatusStorageData(int offerId)
        {
            _offerId = offerId;
            _lastDisplayTimeLocalTime = SharedData.AccountDependent.LoadInt(DisplayedSharedDataKey, WasNotDisplayedTime);
        }

        private string DisplayedSharedDataKey
        {
            get { return "offer_displayed_" + _offerId; }
        }

        public void DisplayedNow()
        {
            _lastDisplayTimeLocalTime = DateUtils.NowToUnixTime();
            Save();
        }

        private void Save()
        {
            SharedData.AccountDependent.SaveInt(DisplayedSharedDataKey, _lastDisplayTimeLocalTime);
        }

        public bool WasDisplayed()
        {
            return _lastDisplayTimeLocalTime != WasNotDisplayedTime;
        }

        public bool WasDisplayedThisDay()
        {
            return IsInThisDay(_lastDisplayTimeLocalTime);
        }

        private static bool IsInThisDay(int localSeconds)
        {
            if (localSeconds == WasNotDisplayedTime)
            {
                return false;
            }

            //not using 24 hours because it will allow additional display during new day deliveries aka OfferRewardWithSelection
            var date = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(localSeconds).ToLocalTime();
            var now = DateTime.Now;
            var todayStartDay = now - now.TimeOfDay;
            // The day starts at 03:00 local time. At 01:30 that boundary lies in the future, so it
            // moves back to 03:00 of the previous day, and a display at 23:00 yesterday still
            // counts as today.
            todayStartDay = todayStartDay.AddHours(3);
            if (todayStartDay > now)
            {
                todayStartDay = todayStartDay.AddHours(-24);
            }

            return date > todayStartDay;
        }
    }
}
