/*
 * News entry for a clan war reward chest. It is identified by the start time of the distribution
 * period and the clan id, not by a server notification. It holds no rewards itself, and
 * CollectRewards does nothing. The read flag is stored under a key made from the period and the
 * clan. Expiry and the distributed state are both queried live from the clan resource manager on
 * every call.
 */
using System;
using System.Collections.Generic;
using Sh.Clans.ClanResource;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh.UnityUI.Dialogs.News.CustomNews
{
    public class ClanWarChestNewsMessage : CustomNewsMessage
    {
        private readonly int _distributePeriodStartTime;
        private readonly int _clanId;
        private readonly ClanResourceRewardChest _chest;

        public ClanWarChestNewsMessage(ClanResourceRewardChest chest, int distributePeriodStartTime, int clanId)
        {
            _chest = chest;
            _clanId = clanId;
            _distributePeriodStartTime = distributePeriodStartTime;

            RewardWasClaimed = false;
            // The key depends on both fields assigned above, so this load has to come after them.
            WasRead = SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false);
        }

        public override string LocalizedHeader
        {
            get { return Localization.Get("LID.ClanWarChest.Header"); }
        }

        public string LocalizedSubHeader
        {
            get
            {
                return Localization.Get("LID.ClanWarChest.SubHeader", Localization.Get(_chest.GetNameLid()));
            }
        }

        public override string LocalizedText
        {
            get { return Localization.Get("LID.ClanWarChest.Text"); }
        }

        public override string Image
        {
            get { return "newsMailClanWars"; }
        }

        public override IList<Reward> Rewards
        {
            // A new empty list on each call means the shared reward view shows no claim block for
            // this message.
            get { return new List<Reward>(); }
        }

        private string WasReadSharedDataKey
        {
            // Example: period start 5000 and clan 42 give
            // "ClanWarChest.WasReadSharedDataKey_5000_42", so every period and clan keeps its own
            // flag.
            get { return "ClanWarChest.WasReadSharedDataKey_" + _distributePeriodStartTime + "_" + _clanId; }
        }

        public override void SetWasRead()
        {
            // The value is written only on the first change to read, which avoids a storage write
            // each time the message is shown.
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(WasReadSharedDataKey, true);
            }
            WasRead = true;
        }

        public override void CollectRewards()
        {
        }

        public override int ReceptionTime
        {
            // Messages are ordered by the period start here, since there is no notification
            // operation time.
            get { return _distributePeriodStartTime; }
        }

        public override Type GetMessageType()
        {
            return typeof (ClanWarChestNewsMessageContent);
        }

        public bool AllRewardsWasDistributed()
        {
            IClanResourceManager manager = Main.Instance.Session.ClanManager.GetClanResourceManager();
            // Example: a previous-period reward that still has undistributed parts gives false. No
            // previous reward, or a fully distributed one, gives true.
            return !(manager.HasPreviousPeriodReward() && manager.HasUndistributedRewardsForPreviousPeriod());
        }

        public override bool IsExpired()
        {
            IClanResourceManager manager = Main.Instance.Session.ClanManager.GetClanResourceManager();
            // The message expires once the manager no longer holds a previous-period reward,
            // whatever the read state.
            return !manager.HasPreviousPeriodReward();
        }

        public int GetClanId()
        {
            return _clanId;
        }

        public override void OnRemove()
        {
            SharedData.AccountDependent.Delete(WasReadSharedDataKey);
        }
    }
}
