/*
 * Supplies festival top-award content to TopAwardsNewsMessage. The constructor reads the
 * FestivalTopAwardNotification extension and then finds the festival's TOP content, which provides
 * the texts, image and place-tiered reward lists. Expiry uses the portal lifetimes, and the
 * read-flag key also includes the festival id.
 */
namespace Sh.UnityUI.Dialogs.News.TopAwards
{
    using System.Collections.Generic;
    using System.Linq;
    using ServerInteraction;
    using Settings;
    using Utils.Log;

    public class FestivalTopAwardNewsDataProvider : ITopAwardNewsDataProvider
    {
        private readonly Notification _notification;
        private readonly FestivalTopAwardNotification _extension;
        private readonly TopFestivalContent _settings;

        public FestivalTopAwardNewsDataProvider(Notification notification)
        {
            _notification = notification;
            _extension = _notification.GetExtension<FestivalTopAwardNotification>(FestivalTopAwardNotification.Ext);
            // This must run after _extension is set, because GetSettings reads the festival id
            // from it.
            _settings = GetSettings();
        }

        public bool MessageWasRead
        {
            get { return SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false); }
        }

        public string WasReadSharedDataKey
        {
            // Adding the festival id to the key separates flags for notifications that share a
            // type and id but belong to different festivals.
            get { return string.Format("festival_top_notification_{0}_{1}_{2}", _notification.Type, _notification.Id, _extension.FestivalId); }
        }

        public string LocalizedHeader
        {
            get { return Localization.Get(_settings.MessageView.Title); }
        }

        public string LocalizedText
        {
            get { return Localization.Get(_settings.MessageView.Description, _extension.Place); }
        }

        public IList<Reward> Rewards
        {
            get
            {
                // The settings list is copied first, so sorting does not reorder the stored
                // content.
                var sortedList = _settings.PlaceRewardsList.ToList();
                // Sorts by place in descending order. With tiers at places 1, 10 and 100, the
                // order becomes 100, 10, 1.
                sortedList.Sort((a, b) => b.Place - a.Place);
                foreach (var item in sortedList)
                {
                    // The first tier whose place is not above the player's place wins. Place 15
                    // skips tier 100 and returns tier 10.
                    if (_extension.Place < item.Place)
                    {
                        continue;
                    }

                    return item.RewardsList;
                }

                // When the player's place is below every tier, the result is a single default
                // reward, never an empty list.
                return new List<Reward>() { Reward.DefaultInstance };
            }
        }

        private TopFestivalContent GetSettings()
        {
            var festival = DataHelper.Festivals.GetFestival(_extension.FestivalId);
            // Only the first content item of type TOP is used.
            var contentItem = festival.ContentList.FirstOrDefault(item => item.Type == FestivalContentType.TOP);
            if (contentItem == null)
            {
                Logger.Error("can't find any topContent for festival with id " + _extension.FestivalId);
                // When no TOP content exists, the default content is returned, so the texts, image
                // and reward tiers come from default values.
                return TopFestivalContent.DefaultInstance;
            }

            return contentItem.GetExtension<TopFestivalContent>(TopFestivalContent.Ext);
        }

        public string NpcImage
        {
            get { return string.Empty; }
        }

        public int ExpireNotificationTime
        {
            get
            {
                // This follows the same rule as the other providers but uses the portal lifetimes:
                // the apply time plus the applied lifetime, otherwise the operation time plus the
                // rewards lifetime.
                return _extension.HasApplyRewardsTime
                    ? _extension.ApplyRewardsTime + DataHelper.Portal.GetAppliedRewardsLifetime()
                    : _notification.OperationTime + DataHelper.Portal.GetRewardsLifetime();
            }
        }

        public string MessageBackPicture
        {
            get { return string.Empty; }
        }

        public int ApplyRewardsTime
        {
            get { return _extension.ApplyRewardsTime; }
        }

        public bool HasAdvancedRewards
        {
            // This is the only top-award provider that reports advanced rewards, so only festival
            // awards are listed in advanced content.
            get { return true; }
        }

        public string Image
        {
            get { return _settings.MessageView.Image; }
        }
    }
}
