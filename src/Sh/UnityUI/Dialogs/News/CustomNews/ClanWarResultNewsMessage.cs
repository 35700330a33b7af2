/*
 * Presents a server notification about a finished clan war as a news entry. The text includes the
 * player's clan place, and the rewards include festival rewards when there are any. The read flag
 * is kept per account under a key built from the notification id. Claiming gives the rewards,
 * applies the notification, marks the message claimed and deletes that key. When the message is
 * shown with no rewards, the notification is applied at once, so a reward-less result counts as
 * handled just by being viewed.
 */
using Sh.News;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Utils.Log;
using UnityEngine;
using Festival = Sh.Settings.Festival;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarResultNewsMessage : NotificationNewsMessage
    {
        private readonly ClanWarResult _clanWarResult;

        public ClanWarResultNewsMessage(Notification notification, ClanWarResult clanwareResult)
            : base(notification)
        {
            _clanWarResult = clanwareResult;
            // The claimed state is not stored anywhere, so every new instance starts unclaimed.
            // Only the read flag comes back from account storage.
            RewardWasClaimed = false;
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey);
        }

        public ClanWarResult ClanWarResult
        {
            get { return _clanWarResult; }
        }

        public override string LocalizedHeader
        {
            get
            {
                return Localization.Get("LID.ClanWarResultNews.Header");
            }
        }

        public override string LocalizedText
        {
            get
            {
                return Localization.Get("LID.ClanWarResultNews.Text", GetCurrentClanPlace());
            }
        }

        public override string Image
        {
            get
            {
                return string.Empty;
            }
        }

        public bool WinAtPoint
        {
            get { return _clanWarResult.WinAtPoint; }
        }

        public override IList<Reward> Rewards
        {
            get
            {
                // With no festival rewards, the server's reward list is returned as is. Otherwise
                // it is copied into a new list first, so adding festival rewards leaves the server
                // list unchanged.
                if (_clanWarResult.FestivalRewardsNullOrEmpty)
                {
                    return _clanWarResult.RewardsList;
                }

                var rewads = new List<Reward>(_clanWarResult.RewardsList);
                Festival.AddFestivalRewardsToListIfNeeded(rewads, _clanWarResult.FestivalRewardsList);
                return rewads;
            }
        }

        public long ClanWarId
        {
            get { return _clanWarResult.ClanWarGroupId; }
        }

        override public void SetWasRead()
        {
            // Storage is written only on the first change from unread to read. Later calls only
            // set the in-memory flag.
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }

            WasRead = true;
        }

        /// <summary>
        /// Steps run in this order: the confirmation message is shown, the rewards are granted, and
        /// then the notification is applied. The guard blocks a second grant from the same
        /// instance.
        /// </summary>
        override public void CollectRewards()
        {
            if (RewardWasClaimed)
            {
                Logger.Error("ClanWarResultNewsMessage.CollectRewards already applied");
                return;
            }

            Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ClanWarResultNews.RewardReceived"));

            RewardsManager.GiveWithoutCheck(Rewards);

            TryApplyNotification();
        }

        /// <summary>
        /// Called from both CollectRewards and OnShow. The guard makes sure the notification is
        /// applied at most once per instance. Once it is applied, the stored read flag is deleted.
        /// </summary>
        private void TryApplyNotification()
        {
            if (RewardWasClaimed)
            {
                return;
            }

            NotificationCommand.Apply(GetNotificationId());
            RewardWasClaimed = true;
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }

        override public void OnShow()
        {
            base.OnShow();

            if (!Rewards.Any())
            {
                TryApplyNotification();
            }
        }

        override public Type GetMessageType()
        {
            return typeof(ClanWarResultNewsMessageContent);
        }

        internal bool CanShowClanWarResultDialog()
        {
            // The result dialog is allowed only if the player is in a clan right now and that
            // clan's id equals the PlayerClanId of the result. A player who has left or changed
            // clan cannot open it.
            if (!Main.Instance.Session.ClanManager.IsPlayerInClan())
            {
                return false;
            }

            return Main.Instance.Session.ClanManager.GetPlayerClan().Id == _clanWarResult.PlayerClanId;
        }

        /// <summary>
        /// Linear search through the scores for the player's clan id. For example, if that clan
        /// sits at index 2 with Place 3, the result is 3. If the clan is not in the list, the
        /// result is 0.
        /// </summary>
        int GetCurrentClanPlace()
        {
            for (int i = 0; i < _clanWarResult.Result.ScoresList.Count; i++)
            {
                if (_clanWarResult.Result.ScoresList[i].Clan.Id == _clanWarResult.PlayerClanId)
                {
                    return _clanWarResult.Result.ScoresList[i].Place;
                }
            }
            return 0;
        }

        /// <summary>
        /// For notification id 42, the key is "ClanWarResultNewsMessage.WasReadSharedDataKey_42".
        /// </summary>
        private string WasReadSharedDataKey
        {
            get { return "ClanWarResultNewsMessage.WasReadSharedDataKey_" + GetNotificationId(); }
        }
    }
}
