/*
 * Turns a vote into a custom news message. VottingNewsDataProvider loads the vote settings by id
 * once and builds the texts, icon, variant list and read-flag key from the vote id and start time.
 * VotingNewsMessage exposes that content with VoteNewsMessageContent as its display type. The
 * chosen variant is stored through SetVotingId and submitted to the session's vote state in
 * CollectRewards, and expiry comes from the session's available time for the vote.
 */
namespace Sh.UnityUI.Dialogs.News
{
    using System;
    using System.Collections.Generic;

    using ServerInteraction;
    using Settings;
    using UnityEngine;

    public class VottingNewsDataProvider
    {
        private readonly int _startTime;
        private readonly VotingData _votingtData;

        public VottingNewsDataProvider(int voteId, int startTime)
        {
            // The vote settings are looked up once, and every later property reads this stored
            // object.
            _votingtData = DataHelper.Voting.GetVoteSetting(voteId);
            _startTime = startTime;
        }

        public bool MessageWasRead
        {
            get { return SharedData.AccountDependent.LoadBool(WasReadSharedDataKey, false); }
        }

        public string WasReadSharedDataKey
        {
            // Vote 7 started at 1000 gives the key "vote_news_message7_1000", so a rerun with a
            // new start time gets a fresh read flag.
            get { return string.Format("vote_news_message{0}_{1}", _votingtData.Id, _startTime); }
        }

        public string LocalizedHeader
        {
            get { return Localization.Get("LID.NewsDialog.VoteMail.Title"); }
        }

        public string LocalizedText
        {
            get
            {
                return Localization.Get(_votingtData.Description);
            }
        }

        /// <summary>
        /// A vote message carries no rewards, and each read returns a new empty list.
        /// </summary>
        public IList<Reward> Rewards { get { return new List<Reward>(); } }
        public bool HasAdvancedRewards { get { return false; } }
        public string Image { get { return _votingtData.Icon; } }

        public int GetVotingId()
        {
            return _votingtData.Id;
        }

        public int GetStartTime()
        {
            return _startTime;
        }

        public IList<VoteVariant> GetVoteVariantList()
        {
            return _votingtData.GetVoteVariantList();
        }
    }


    public class VotingNewsMessage : CustomNews.CustomNewsMessage
    {
        private readonly VottingNewsDataProvider _provider;
        /// <summary>
        /// The chosen variant defaults to 0 until SetVotingId stores a choice, and CollectRewards
        /// submits whatever value is held at that moment.
        /// </summary>
        private int _votingResult;

        public VotingNewsMessage(int votingId, int startTime)
        {
            _provider = new VottingNewsDataProvider(votingId, startTime);
            RewardWasClaimed = false;
            WasRead = _provider.MessageWasRead;
        }

        public override int ReceptionTime { get { return _provider.GetStartTime(); } }
        public override string LocalizedHeader { get { return _provider.LocalizedHeader; } }
        public override string LocalizedText { get { return _provider.LocalizedText; } }
        public override IList<Reward> Rewards { get { return _provider.Rewards; } }
        public override string Image { get { return _provider.Image; } }

        public override bool IsValuable()
        {
            // The message counts as valuable only until the session reports that the player has
            // voted in this vote.
            return !Main.Instance.Session.Vote.IsAlreadyVoting(GetVotingId());
        }

        public override void SetWasRead()
        {
            if (!WasRead)
            {
                SharedData.AccountDependent.SaveBool(_provider.WasReadSharedDataKey, true);
            }

            WasRead = true;
        }

        public override void CollectRewards()
        {
            // Claiming here means voting: the message is marked claimed, its read flag is deleted
            // and the stored variant is sent to the session.
            RewardWasClaimed = true;
            SharedData.AccountDependent.Delete(_provider.WasReadSharedDataKey);
            Main.Instance.Session.Vote.SetVoteResult(GetVotingId(), _votingResult);
        }

        public override bool CanExpireByTime
        {
            get { return true; }
        }

        public override bool IsExpired()
        {
            // Unlike the top-award check, this one is inclusive: zero time left already counts as
            // expired.
            return GetLeftTimeToExpire() <= 0;
        }

        public override int GetLeftTimeToExpire()
        {
            // With an available-until time of 5000 and a server time of 4000, this gives 1000.
            return Main.Instance.Session.Vote.GetAvailableTime(GetVotingId()) - GameTime.ServerTime;
        }

        public override bool ShouldBeDisplayedInAdvancedContent()
        {
            return _provider.HasAdvancedRewards;
        }

        public override void OnRemove()
        {
        }

        public override Type GetMessageType()
        {
            return typeof(CustomNews.VoteNewsMessageContent);
        }

        public IList<VoteVariant> GetVoteVariantList()
        {
            return _provider.GetVoteVariantList();
        }

        private int GetVotingId()
        {
            return _provider.GetVotingId();
        }

        public int GetVotedVariant()
        {
            // This reads the result the session holds, not the locally stored _votingResult.
            return Main.Instance.Session.Vote.GetVoteResult(GetVotingId());
        }
        public void SetVotingId(int result)
        {
            // The value stored here is the chosen variant, and CollectRewards submits it.
            _votingResult = result;
        }
    }
}
