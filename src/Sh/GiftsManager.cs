/*
 * Tracks gift exchange with friends for the current interval. The state covers the ids of friends
 * already sent a gift, pending Facebook sends with their start times, received gifts, the
 * remaining take allowance, and progress toward a send reward. Init loads this state from a server
 * response. CheckInterval rolls the interval forward once server time passes its end, which clears
 * sent gifts and resets the allowance. A Facebook send is first marked pending by SendViaFacebook,
 * then finished by Send or dropped by FacebookGiftMessageCancelled or OnApplicationFocus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Resources = Sh.Settings.Resources;

namespace Sh
{
    public class GiftsManager
    {
        /// <summary>
        /// Interval bounds in the same units as GameTime.ServerTime; a value of 0 means no interval
        /// is set.
        /// </summary>
        private int _intervalStartTime;
        private int _intervalFinishTime;

        /// <summary>
        /// Static, and cleared after the first Init, so its subscribers run only once.
        /// </summary>
        public static event Action OnInit;
        private List<int> SentGifts { get; set; }
        public int SentGiftsCount { get { return SentGifts.Count; } }
        /// <summary>
        /// Maps a character id to the GameTime.SecondsFromStart value recorded when a Facebook send
        /// began.
        /// </summary>
        private Dictionary<int, int> SentGiftsStarted { get; set; }
        public List<GiftsStateResponse.Types.InboundGift> ReceivedGifts { get; private set; }
        /// <summary>
        /// Gifts that may still be taken; CanTakeGift requires it to be nonzero, and TakeGift
        /// decrements it.
        /// </summary>
        public int LeastTakeAmount { get; private set; }
        public int SentGiftsForReward { get; private set; }

        public bool GiftSendLimitReached
        {
            get { return SentGifts.Count >= GetGiftsLimit(); }
        }

        public bool IsGiftSendingTo(int gameId)
        {
            foreach (var item in SentGiftsStarted)
            {
                // A pending entry older than 11 seconds expires. If it started at 100, it is kept
                // at 111 and removed at 112. The loop breaks right after Remove because a
                // Dictionary cannot keep being enumerated once it is modified.
                if (item.Key != gameId || GameTime.SecondsFromStart - item.Value <= 11)
                {
                    continue;
                }

                SentGiftsStarted.Remove(gameId);
                break;
            }

            return SentGiftsStarted.ContainsKey(gameId);
        }

        public bool IsGiftSentOrSendingTo(int gameId)
        {
            return IsGiftSendingTo(gameId) || SentGifts.Contains(gameId);
        }
        
        // Since this time sentGifts will be cleared.
        public int IntervalFinishTime
        {
            get
            {
                CheckInterval();
                return _intervalFinishTime;
            }
            private set
            {
                _intervalFinishTime = value;
            }
        }

        public GiftsManager()
        {
            SentGifts = new List<int>();
            SentGiftsStarted = new Dictionary<int, int>();
            ReceivedGifts = new List<GiftsStateResponse.Types.InboundGift>();
        }

        public void CheckInterval()
        {
            // Does nothing while either bound is unset or the bounds are inverted, because
            // duration would not be positive.
            if (_intervalStartTime == 0 || _intervalFinishTime == 0 ||
               _intervalFinishTime <= _intervalStartTime)
            {
                return;
            }
            if (_intervalFinishTime > GameTime.ServerTime)
            {
                return;
            }
            // Jumps whole durations past the old end. With start 1000, finish 2000 and server time
            // 3500, the duration is 1000, (3500-2000)/1000 is 1 in integer division, and the new
            // interval is 3000 to 4000.
            var duration = _intervalFinishTime - _intervalStartTime;
            _intervalStartTime = _intervalFinishTime + (GameTime.ServerTime - _intervalFinishTime) / duration * duration;
            _intervalFinishTime = _intervalStartTime + duration;
            SentGifts.Clear();
            LeastTakeAmount = DataHelper.Gifts.GetTakeGiftsLimit();
        }

        public event Action OnReceivedGiftsCountChanged;
        public event Action OnSentGiftsStateChanged;

        public void Init(GiftsStateResponse res)
        {
            // The server lists are copied into new lists, and any pending sends are dropped.
            SentGifts = new List<int>(res.SentGiftsGameIdsList);
            SentGiftsStarted.Clear();
            ReceivedGifts = new List<GiftsStateResponse.Types.InboundGift>(res.InboundList);
            LeastTakeAmount = res.LeastTakeAmount;
            SentGiftsForReward = res.SentRewardBonusValue;
            _intervalStartTime = res.IntervalStartTime;
            // Assigned through the setter, which does not run CheckInterval.
            IntervalFinishTime = res.IntervalFinishTime;
            if (OnReceivedGiftsCountChanged != null)
            {
                OnReceivedGiftsCountChanged();
            }
            if (OnInit != null)
            {
                OnInit();
                OnInit = null;
            }
        }

        public void ReceivedGift(NewGiftWasDeliveredResponse res)
        {
            var gift = res.InboundGift;
            // Only one gift per donor is kept. Replacing a donor's older gift leaves the count
            // unchanged, so the event fires only for a new donor.
            if (ReceivedGifts.Any(item => item.Donor.Character.Id == gift.Donor.Character.Id))
            {
                ReceivedGifts.RemoveAll(item => item.Donor.Character.Id == gift.Donor.Character.Id);
                ReceivedGifts.Add(gift);
            }
            else
            {
                ReceivedGifts.Add(gift);
                if (OnReceivedGiftsCountChanged != null)
                {
                    OnReceivedGiftsCountChanged();
                }
            }
        }

        public bool CanTakeGift(GiftsStateResponse.Types.InboundGift gift)
        {
            // The gift must still be in ReceivedGifts, and the allowance must not be exhausted.
            return LeastTakeAmount != 0 && ReceivedGifts.Contains(gift);
        }

        public void TakeGift(GiftsStateResponse.Types.InboundGift gift)
        {
            if (!CanTakeGift(gift))
            {
                return;
            }
            // The reward is derived from the donor's throne level and granted locally before the
            // server is told about the take.
            var giftForThroneRoom = DataHelper.Gifts.GetGiftForThroneRoom(gift.ThroneLevel);
            var reward = RewardsManager.CreateResourceReward(giftForThroneRoom);
            RewardsManager.GiveWithoutCheck(new[] { reward });
            ReceivedGifts.Remove(gift);
            LeastTakeAmount--;
            if (OnReceivedGiftsCountChanged != null)
            {
                OnReceivedGiftsCountChanged();
            }
            FriendsGiftsCommand.TakeGift(gift.Donor.Character.Id);
        }

        public void SendViaFacebook(FindFriendsResponse.Types.SocialFriend socialFriend)
        {
            // Dictionary.Add throws if a send to this friend is already pending.
            SentGiftsStarted.Add(socialFriend.FriendInfo.Character.Id, GameTime.SecondsFromStart);
            FacebookManager.SendGiftMessage(socialFriend);
            if (OnSentGiftsStateChanged != null)
            {
                OnSentGiftsStateChanged();
            }
        }

        public void OnApplicationFocus()
        {
            if (SentGiftsStarted.Count == 0)
            {
                return;
            }
            // Returning focus drops every pending send at once and notifies listeners only if
            // there was one.
            SentGiftsStarted.Clear();
            if (OnSentGiftsStateChanged != null)
            {
                OnSentGiftsStateChanged();
            }
        }

        public void FacebookGiftMessageCancelled(FindFriendsResponse.Types.SocialFriend socialFriend)
        {
            SentGiftsStarted.Remove(socialFriend.FriendInfo.Character.Id);
            if (OnSentGiftsStateChanged != null)
            {
                OnSentGiftsStateChanged();
            }
        }

        public void Send(FindFriendsResponse.Types.SocialFriend socialFriend)
        {
            CheckInterval();
            // The pending mark is removed even when the limit or duplicate checks then reject the
            // send.
            SentGiftsStarted.Remove(socialFriend.FriendInfo.Character.Id);
            if (SentGifts.Count >= GetGiftsLimit())
            {
                return;
            }
            if (SentGifts.Contains(socialFriend.FriendInfo.Character.Id))
            {
                return;
            }
            SentGifts.Add(socialFriend.FriendInfo.Character.Id);
            // The counter wraps when it reaches the reward limit. With a limit of 5, a counter of
            // 4 becomes 5 and then 0. A counter that is already at or above the limit from the
            // server is not incremented, and only the limit is subtracted.
            if (SentGiftsForReward < DataHelper.Gifts.GetSentGiftsLimitForReward())
            {
                SentGiftsForReward++;
            }
            if (DataHelper.Gifts.GetSentGiftsLimitForReward() <= SentGiftsForReward)
            {
                SentGiftsForReward -= DataHelper.Gifts.GetSentGiftsLimitForReward();
            }
            FriendsGiftsCommand.SendGift(socialFriend.FriendInfo.Character.Id, AccountType.FACEBOOK, FacebookManager.CurrentFacebookAccountId);
            if (OnSentGiftsStateChanged != null)
            {
                OnSentGiftsStateChanged();
            }
        }

        /// <summary>
        /// The limit is the default plus any feature bonus, and reading it requires
        /// Main.Instance.Session to be set.
        /// </summary>
        public static int GetGiftsLimit()
        {
            var giftsLimit = DataHelper.Gifts.GetDefaultSentGiftsLimit();
            if (Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT))
            {
                var friendsGiftsFeature = Main.Instance.Session.Features.GetFeature<AdditionalValueFeatureIntegrator>(LocationFeature.Types.FeatureType.ADDITIONAL_FRIENDS_GIFT);
                giftsLimit += friendsGiftsFeature.GetAdditionalValue();
            }
            return giftsLimit;
        }
    }
}
