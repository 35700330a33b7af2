/*
 * Presents a server notification that grants one reward from a clan war chest as a news entry. The
 * read flag is kept per account under a key built from the notification id, set on the first read
 * and deleted on claim. Collecting shows a confirmation, gives the reward, applies the
 * notification and marks the message claimed. The claimed state starts false in every new
 * instance.
 */
using System;
using System.Collections.Generic;
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarRewardFromChestNewsMessage : NotificationNewsMessage
    {
        private readonly ClanWarRewardFromChest _clanWarRewardFromChest;

        public ClanWarRewardFromChestNewsMessage(Notification notification, ClanWarRewardFromChest clanWarRewardFromChest)
            : base(notification)
        {
            _clanWarRewardFromChest = clanWarRewardFromChest;
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey);
        }

        public override string LocalizedHeader
        {
            get
            {
                return Localization.Get("LID.ClanWarRewardFromChest.Header");
            }
        }

        public string LocalizedSubHeader
        {
            get { return Localization.Get("LID.ClanWarRewardFromChest.SubHeader"); }
        }

        public override string LocalizedText
        {
            get
            {
                return Localization.Get("LID.ClanWarRewardFromChest.Text");
            }
        }

        public override string Image
        {
            get
            {
                return "newsMailClanWars";
            }
        }

        public override IList<Reward> Rewards
        {
            // A new one-item list is built on each call. The inherited IsValuable therefore sees
            // one reward until the message is marked claimed.
            get { return new List<Reward>{_clanWarRewardFromChest.Reward}; }
        }

        public Reward Reward
        {
            get { return _clanWarRewardFromChest.Reward; }
        }

        /// <summary>
        /// Storage is written only on the first change to read. After that, only the in-memory flag
        /// is set again.
        /// </summary>
        override public void SetWasRead()
        {
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }

            WasRead = true;
        }

        override public void CollectRewards()
        {
            // This guard works within one instance only, because the claimed state is not stored.
            if (RewardWasClaimed)
            {
                Logger.Error("ClanWarRewardFromChest.CollectRewards already applied");
                return;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarRewardFromChest.RewardReceived"));

            RewardsManager.GiveWithoutCheck(Rewards);

            // The notification is applied after the reward is granted. After that, the stored read
            // flag is no longer needed and is deleted.
            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        override public Type GetMessageType()
        {
            return typeof(ClanWarRewardFromChestNewsMessageContent);
        }

        private string WasReadSharedDataKey
        {
            // For notification id 7, the key is "ClanWarRewardFromChest.WasReadSharedDataKey_7".
            get { return "ClanWarRewardFromChest.WasReadSharedDataKey_" + GetNotificationId(); }
        }
    }
}
