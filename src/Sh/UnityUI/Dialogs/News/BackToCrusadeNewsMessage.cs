/*
 * News message that brings the player back to the crusade. Its title, description and image come
 * from the crusade display settings, and its rewards come from the notification's extension. The
 * read flag is stored per notification id. CollectRewards shows a confirmation, grants the
 * rewards, applies the notification on the server and marks the reward claimed; a second call only
 * logs an error.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.GuiSystem;
using Sh.Utils;
using Log = Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.News
{
    public class BackToCrusadeNewsMessage : NotificationNewsMessage
    {
        private readonly NewsMessage _displaySettings;
        private readonly BackToCrusadeNotification _concreteExtension;

        public BackToCrusadeNewsMessage(Notification notification, BackToCrusadeNotification concreteExtension)
            : base(notification)
        {
            _concreteExtension = concreteExtension;

            // The claimed flag is held only in memory; the read flag below is the only value
            // loaded from storage.
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
            // The display settings are read once at construction, and the header, text and image
            // properties all read from this stored value.
            _displaySettings = DataHelper.Crusade.GetNewsMessage();
        }

        public override Type GetMessageType()
        {
            return typeof(BackToCrusadeNewsMessageContent);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get(_displaySettings.Title); }
        }

        public override string LocalizedText
        {
            get { return Localization.Get(_displaySettings.Description); }
        }

        public override string Image
        {
            get { return _displaySettings.Image; }
        }

        public override IList<Reward> Rewards
        {
            get { return _concreteExtension.RewardsList; }
        }

        public override void SetWasRead()
        {
            WasRead = true;
            SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
        }

        public override void CollectRewards()
        {
            // This guard stops the same rewards from being granted twice through repeated clicks.
            if (RewardWasClaimed)
            {
                Log.Logger.Error("BackToCrusadeNewsMessage.CollectRewards already applied");
                return;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Crusade.ReturnMessage.RewardReceived"));
            // The rewards are granted locally before the server is told the notification is
            // applied, and the claimed flag is set last.
            RewardsManager.GiveWithoutCheck(Rewards);
            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
        }

        private string WasReadSharedDataKey
        {
            // Example: notification id 57 gives
            // "BackToCrusadeNewsMessage.WasReadSharedDataKey_57".
            get { return "BackToCrusadeNewsMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }
    }
}
