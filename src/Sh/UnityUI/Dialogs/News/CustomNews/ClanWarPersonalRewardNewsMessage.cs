/*
 * News message that carries a clan war personal reward from a server notification. Its header,
 * text and image are fixed localization keys and a fixed image name, and its rewards come from the
 * notification's extension. The read flag is stored per notification id. CollectRewards grants the
 * rewards, applies the notification on the server and marks the reward claimed, and then deletes
 * the stored read flag.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarPersonalRewardNewsMessage : NotificationNewsMessage
    {
        private readonly ClanWarPersonalReward _clanWarPersonalReward;

        public ClanWarPersonalRewardNewsMessage(Notification notification, ClanWarPersonalReward clanWarPersonalReward)
            : base(notification)
        {
            _clanWarPersonalReward = clanWarPersonalReward;            

            // The claimed state is not stored, so it starts as false on every construction.
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get("LID.ClanWarPersonalRewardNewsMessage.Header"); }
        }

        public override string LocalizedText
        {
            get { return Localization.Get("LID.ClanWarPersonalRewardNewsMessage.Text"); }
        }

        public override string Image
        {
            get { return "newsMailClanWars"; }
        }

        public override IList<Reward> Rewards
        {
            get { return _clanWarPersonalReward.RewardsList; }
        }

        /// <summary>
        /// Example: notification id 12 gives
        /// "ClanWarPersonalRewardNewsMessage.WasReadSharedDataKey_12".
        /// </summary>
        private string WasReadSharedDataKey
        {
            get { return "ClanWarPersonalRewardNewsMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }

        public override void SetWasRead()
        {
            // The flag is saved only when it changes from unread to read.
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }
            WasRead = true;
        }

        public override void CollectRewards()
        {
            // Guards against granting the rewards twice; the guard resets only if the instance is
            // rebuilt.
            if (RewardWasClaimed)
            {
                Utils.Log.Logger.Error("ClanWarPersonalRewardNewsMessage.CollectRewards already applied");
                return;
            }
          
            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarPersonalRewardNewsMessage.RewardReceived"));
            RewardsManager.GiveWithoutCheck(Rewards);
            ServerInteraction.NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            // After the claim the read flag is removed from storage, so a rebuilt instance with
            // the same id would load it as unread.
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        public override Type GetMessageType()
        {
            return typeof(ClanWarPersonalRewardNewsMessageContent);
        }
    }
}
