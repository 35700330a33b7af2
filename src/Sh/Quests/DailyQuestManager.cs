/*
 * Tracks the player's daily quests as a list of server-supplied QuestEntry records, plus a
 * quest-points counter and the chest those points unlock. Server data arrives through
 * ProcessDailyQuest, SetProgress and SetRefreshTime. The quest UI reads counts, states and reward
 * lists, and claims through ClaimReward and ClaimCurrentPoints. A points claim changes local state
 * at once and then calls RefreshQuestState, which blocks further claims until the server's
 * quest-state reply arrives. Rewarded-video callbacks move the ad quest's progress up or back,
 * account-dependent saved values record when the ad quest was last watched and which refresh was
 * last viewed, and UpdateGameTime asks for fresh state once server time passes the refresh time.
 */
using System;
using System.Collections.Generic;
using Sh.Ad;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.DailyQuests.Types;
using static Sh.Settings.LocationFeature.Types;
using Sh.Storage;
using Sh.Utils.Log;
using System.Linq;
using Object = System.Object;

namespace Sh.Quests
{
    public class DailyQuestManager : IQuestManager, IAdEventsListener
    {
        /// <summary>
        /// Key for the local time of the last ad-quest watch or claim, saved as the string form of
        /// DateTime.ToBinary.
        /// </summary>
        private const string AdQuestLastWatchTime = "AdQuestLastWatchTime";
        /// <summary>
        /// Key for a saved flag: RefreshAdQuest sets it to true and ClaimReward on the ad quest
        /// sets it to false.
        /// </summary>
        private const string AdQuestWatched = "AdQuestWatched";
        /// <summary>
        /// Lookups match on Id with First or FirstOrDefault, so if two entries share an Id, only
        /// the earlier one is read.
        /// </summary>
        public readonly List<QuestEntry> QuestEntryList = new List<QuestEntry>();
        private const string DailyQuestRefreshTimeKey = "DailyQuestRefreshTime";
        /// <summary>
        /// Server time when the quest set next refreshes; UpdateGameTime compares it with
        /// GameTime.ServerTime, and it is compared with the saved value to detect a new pack.
        /// </summary>
        private int _refreshTime;
        /// <summary>
        /// Set by RefreshQuestState and cleared by the server reply; while set, points claims are
        /// refused, the points chest is left out of counts and UpdateGameTime sends no request.
        /// </summary>
        private bool _waitForUpdateServerState;
        private int _currentPoints;
        /// <summary>
        /// Chest definition for the current points tier; its Progress field is the number of points
        /// needed to claim it.
        /// </summary>
        private QuestPointsChest _currentReward;
        public DailyQuestManager()
        {
            // The video manager is a singleton, so these handlers stay attached until Clear
            // removes them.
            AdBrirolorIronSourceVideoManager.Instance.OnRewardVideoCanceled += RewardVideoCanceled;
            AdBrirolorIronSourceVideoManager.Instance.OnRewardVideoStarted += RewardVideoStart;
        }
        
        public event Action<QuestEntry> OnQuestProgressChanged;
        public event Action<QuestEntry> OnQuestAdded;
        public event Action OnQuestRemoved;
        public void Clear()
        {
            QuestEntryList.Clear();
            
            AdBrirolorIronSourceVideoManager.Instance.OnRewardVideoCanceled -= RewardVideoCanceled;
            AdBrirolorIronSourceVideoManager.Instance.OnRewardVideoStarted -= RewardVideoStart;
        }

        public bool IsAvailable()
        {
            if (Game.IsNotOurNormalLocation()) return false;

            // Below the minimum throne-room grade, daily quests are offered only while something
            // can still be claimed.
            if (Game.Instance.Location.Rooms.GetThroneRoomGrade() < DataHelper.Quests.GetMinThroneRoomGradeForDailyQuests())
                return GetCountQuestsWithAvailableReward() > 0;

            return true;
        }

        public void SetRefreshTime(int time)
        {
            _refreshTime = time;
        }

        public int GetRefreshTime()
        {
            return _refreshTime;
        }

        public void SetProgress(QuestPointsChestProgress progress)
        {
            // A null progress is ignored, so the previous points and chest remain in place.
            if (progress == null) return;

            _currentPoints = progress.CurrentProgress;
            _currentReward = DataHelper.Quests.GetDailyQuestReward(progress.CurrentQuestPointsChestId);
        }

        public void AddCurrentPoints(int points)
        {
            _currentPoints += points;
        }

        public int GetCurrentPoints()
        {
            return _currentPoints;
        }

        public int GetMaxPoints()
        {
            // Reports 0 when no chest tier is known.
            return _currentReward != null ? _currentReward.Progress : 0;
        }

        public Chest GetCurrentChestReward()
        {
            return _currentReward != null ? DataHelper.Chests.GetChest(_currentReward.ChestId) : null;
        }

        public void ClaimCurrentPoints()
        {
            if (_waitForUpdateServerState)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Quest.Daily.Wait"));
                return;
            }

            if (_currentReward == null)
            {
                var errorText = "Can not claim daily quest points (_currentReward == null)!";
                Logger.Error(errorText);
                return;
            }
            
            // Surplus points carry over: with 130 points and a threshold of 100, the claim goes
            // ahead and leaves 30.
            if (_currentPoints < _currentReward.Progress)
            {
                var errorText = "Can not claim daily quest points (_currentPoints < _currentReward.Progress)!";
                Logger.Error(errorText);
                return;
            }

            // The claim is sent without waiting for a reply; points, storage and chest opening are
            // updated locally right away.
            QuestCommand.SendClaimQuestPointsReward();

            _currentPoints -= _currentReward.Progress;

            var reward = GetCurrentChestReward();
            // The chest is added to storage as a one-item candidate and then opened through
            // OpenChestCommand.
            var chest = Game.Instance.Location.Storage.AddAndCast<StoredChest>(StoredItemFactory.CreateChestCandidate(reward, 1));
            OpenChestCommand.Send(chest, null);

            RefreshQuestState();
        }

        public void RefreshQuestState()
        {
            _waitForUpdateServerState = true;

            // Requests the quest state again and keeps the wait flag set until the callback runs.
            QuestCommand.SendGetQuestState(_ =>
            {
                // The flag is cleared only if the player is in their own normal location when the
                // reply arrives; otherwise it stays set.
                if (Game.IsOurNormalLocation())
                    _waitForUpdateServerState = false;
            });
        }

        public bool HasUnfinishedQuestOrReward()
        {
            // Counts every entry, whether unfinished, claimable or in progress.
            return QuestEntryList.Count > 0;
        }

        public override int GetCountQuestsWithAvailableReward()
        {
            // One point each for an ad quest that can be watched, an unseen new pack and a
            // claimable points chest, then one per claimable entry. Example: ad quest ready, no
            // new pack, 120 of 100 points, two completed entries gives 4.
            var countQuestsWithAvailableReward = 0;

            if (IsAdQuestAvailable())
                countQuestsWithAvailableReward++;

            if (IsAvailableNewDialyQuestPack())
                countQuestsWithAvailableReward++;

            if (!_waitForUpdateServerState)
            {
                if (_currentReward != null && _currentPoints >= _currentReward.Progress)
                    countQuestsWithAvailableReward++;
            }

            // DailyQuestInfo.Create wraps each entry, and GetRewardCollectState finds it again by
            // Id.
            countQuestsWithAvailableReward += QuestEntryList.Count(questEntry => GetRewardCollectState(DailyQuestInfo.Create(questEntry)) == RewardCollectState.Available);
            return countQuestsWithAvailableReward;
        }

        public override int GetLimit(IQuestInfo questInfo)
        {
            var entry = QuestEntryList.FirstOrDefault(element => element.Id == questInfo.GetQuest().Id);
            // The entry's limit is preferred, and the static quest task limit is used only when
            // there is no entry.
            return entry != null ? entry.Limit : questInfo.GetQuest().Task.Limit;
        }

        public override int GetProgress(IQuestInfo questInfo)
        {
            var entry = QuestEntryList.FirstOrDefault(x => x.Id == questInfo.GetQuest().Id);
            return entry != null ? entry.Progress : 0;
        }

        public override RewardCollectState GetRewardCollectState(IQuestInfo questInfo)
        {
            var questEntry = QuestEntryList.FirstOrDefault(x => x.Id == questInfo.GetQuest().Id);
            // Entries are removed once their reward is claimed, so a missing entry counts as
            // collected.
            if (questEntry == null) return RewardCollectState.Collected;
            if (questEntry.Completed) return RewardCollectState.Available;
            // Progress that reaches Limit without Completed, such as the ad quest after a video
            // starts, gives Protected until the server marks it done.
            return questEntry.Progress != questEntry.Limit ? RewardCollectState.InComplete : RewardCollectState.Protected;
        }

        public override void ClaimReward(IQuestInfo questInfo)
        {
            // ChangedEvent stays locked for the whole claim and is called once after unlocking.
            Game.Instance.Location.Quests.ChangedEvent.Lock();

            if (GetRewardCollectState(questInfo) == RewardCollectState.Available)
            {
                QuestCommand.ClaimDailyQuestReward(questInfo.GetQuest().Id);

                if (QuestEntryList.Any(questEntry => questEntry.Id == questInfo.GetQuest().Id))
                {
                    // Rewards come from the server entry, not from static quest data; the
                    // additional rewards are given only when that feature is enabled.
                    RewardsManager.GiveWithoutCheck(QuestEntryList.First(questEntry => questEntry.Id == questInfo.GetQuest().Id).RewardsList);
                    if (Main.Instance.Session.Features.HasFeature(FeatureType.ADDITIONAL_DAILY_QUEST_REWARDS))
                        RewardsManager.GiveWithoutCheck(QuestEntryList.First(questEntry => questEntry.Id == questInfo.GetQuest().Id).AdditionalRewardsList);

                    // Removing the entry makes later lookups report Collected for this quest.
                    if (QuestEntryList.RemoveAll(questEntry => questEntry.Id == questInfo.GetQuest().Id) != 1)
                    {
                        Logger.Error("something wrong!");
                    }
                }
                else
                {
                    Logger.Error("something wrong!");
                }
            }

            // This bookkeeping for the ad quest runs even when the claim branch above was skipped.
            if (DataHelper.Quests.IsAdQuest(questInfo.GetQuest().Id))
            {
                SharedData.AccountDependent.SaveBool(AdQuestWatched, false);
                SharedData.AccountDependent.SaveString(AdQuestLastWatchTime, DateTime.Now.ToBinary().ToString());
            }

            Game.Instance.Location.Quests.ChangedEvent.Unlock();
            Game.Instance.Location.Quests.ChangedEvent.Call();
        }

        private bool IsAdQuestAvailable()
        {
            var placement = DataHelper.Quests.GetAdQuestPlacement();

            // Needs a video ready for the ad placement and at least one ad quest entry in the
            // list.
            if (AdBrirolorIronSourceVideoManager.Instance.IsAvailable(placement))
            {
                if (QuestEntryList.Any(q => DataHelper.Quests.IsAdQuest(q.Id)))
                {
                    if (!SharedData.AccountDependent.LoadBool(AdQuestWatched, false))
                        return true;
                    // Once the flag is set, the quest comes back only on a later local calendar
                    // day. A missing time uses the default "0", which parses to the earliest
                    // DateTime and so counts as an earlier day.
                    return DateTime.FromBinary(long.Parse(SharedData.AccountDependent.LoadString(AdQuestLastWatchTime, "0"))).Date < DateTime.Now.Date;
                }
            }

            return false;
        }

        private bool IsAvailableNewDialyQuestPack()
        {
            if (Game.Instance.Location.Rooms.GetThroneRoomGrade() < DataHelper.Quests.GetMinThroneRoomGradeForDailyQuests())
                return false;

            // A stored value that differs from the current refresh time counts as an unseen pack.
            // MarkAsViewedNewDailyQuests stores the current value, which ends that state.
            var refreshTime = SharedData.AccountDependent.LoadInt(DailyQuestRefreshTimeKey, 0);
            return refreshTime != _refreshTime;
        }

        public void MarkAsViewedNewDailyQuests()
        {
            SharedData.AccountDependent.SaveInt(DailyQuestRefreshTimeKey, _refreshTime);
        }

        public void RefreshAdQuest()
        {
            // Records the watch only while the ad quest is offered; after that it is hidden until
            // the next local day.
            if (IsAdQuestAvailable())
            {
                SharedData.AccountDependent.SaveBool(AdQuestWatched, true);
                SharedData.AccountDependent.SaveString(AdQuestLastWatchTime, DateTime.Now.ToBinary().ToString());
            }
        }
        
        public override bool IsRewardClaimed(IQuestInfo questInfo)
        {
            return GetRewardCollectState(questInfo) == RewardCollectState.Collected;
        }


        public override IList<Reward> GetRewardList(IQuestInfo questInfo)
        {
            if (QuestEntryList.Any(x => x.Id == questInfo.GetQuest().Id))
                return QuestEntryList.First(x => x.Id == questInfo.GetQuest().Id).RewardsList;
            return questInfo.GetQuest().RewardsList;
        }

        public override IList<Reward> GetAdditionalRewardList(IQuestInfo questInfo)
        {
            if (QuestEntryList.Any(x => x.Id == questInfo.GetQuest().Id))
                return QuestEntryList.First(x => x.Id == questInfo.GetQuest().Id).AdditionalRewardsList;
            return questInfo.GetQuest().RewardsList;
        }

        public IList<IQuestInfo> GetSortedQuestInfoList()
        {
            var placement = DataHelper.Quests.GetAdQuestPlacement();

            var questInfoList = new List<IQuestInfo>();
            // Reads the list through Game.Instance.Location.Quests.DailyQuests, not through this
            // instance's QuestEntryList.
            foreach (var questEntry in Game.Instance.Location.Quests.DailyQuests.QuestEntryList)
            {
                // Unfinished ad quests are hidden when no video is ready; completed ones stay
                // listed so their reward can still be claimed.
                if (DataHelper.Quests.IsAdQuest(questEntry.Id) 
                    && !questEntry.Completed 
                    && !AdBrirolorIronSourceVideoManager.Instance.IsAvailable(placement))
                {
                    continue;
                }
                
                questInfoList.Add(DailyQuestInfo.Create(questEntry));
            }

            questInfoList.Sort(QuestsManager.QuestInfoComparatorWithCollectRewardState);

            return questInfoList;
        }

        public override int EqualsCollectRewardStateComparator(IQuestInfo left, IQuestInfo right)
        {
            // Orders quests with equal collect state by ascending Id: the sign of the Id
            // difference gives -1, 0 or 1.
            return Math.Sign(left.GetQuest().Id - right.GetQuest().Id);
        }

        public void ProcessDailyQuest(QuestEntry questEntry)
        {
            // An existing Id is replaced in place, so the entry keeps its position and listeners
            // get a progress event instead of an added event.
            if (QuestEntryList.Any(x => x.Id == questEntry.Id))
            {
                var index = QuestEntryList.FindIndex(x => x.Id == questEntry.Id);
                QuestEntryList[index] = questEntry;
                DispatchQuestProgressChanged(questEntry);
            }
            else
            {
                QuestEntryList.Add(questEntry);
                DispatchQuestAdded(questEntry);
            }
        }

        private void DispatchQuestProgressChanged(QuestEntry quest)
        {
            if (OnQuestProgressChanged != null)
                OnQuestProgressChanged(quest);
        }

        private void DispatchQuestAdded(QuestEntry quest)
        {
            if (OnQuestAdded != null)
                OnQuestAdded(quest);
        }

        public void DispatchQuestRemoved()
        {
            if (OnQuestRemoved != null)
                OnQuestRemoved();
        }

        public void RewardVideoAvailable(bool isAvailable)
        {
        }

        public void RewardVideoStart(string placement)
        {
            var adQuestPlacement = DataHelper.Quests.GetAdQuestPlacement();
            if (adQuestPlacement != placement)
                return;

            // Only the first ad quest in the list is handled; the loop stops there whether or not
            // it changed anything.
            for (var index = 0; index < QuestEntryList.Count; index++)
            {
                var entry = QuestEntryList[index];
                if (!DataHelper.Quests.IsAdQuest(entry.Id))
                    continue;

                if (!entry.Completed && entry.Progress != entry.Limit)
                {
                    // Progress is set to Limit only in the local copy, so the entry reads as
                    // Protected until the server confirms it.
                    QuestEntryList[index] = new QuestEntry(entry.Id, entry.Limit, entry.Limit, entry.Completed,
                                                           entry.RewardsList, entry.ReceivedOnThroneGrade,
                                                           entry.AdditionalRewardsList);
                    if (OnQuestProgressChanged != null)
                        OnQuestProgressChanged(QuestEntryList[index]);
                }

                break;
            }
        }

        public void RewardVideoCanceled()
        {
            for (var index = 0; index < QuestEntryList.Count; index++)
            {
                var entry = QuestEntryList[index];
                if (!DataHelper.Quests.IsAdQuest(entry.Id))
                    continue;

                // Undoes RewardVideoStart: an ad quest at Limit but not completed goes back to
                // progress 0.
                if (!entry.Completed && entry.Progress == entry.Limit)
                {
                    QuestEntryList[index] = new QuestEntry(entry.Id, 0, entry.Limit, entry.Completed,
                                                    entry.RewardsList, entry.ReceivedOnThroneGrade,
                                                    entry.AdditionalRewardsList);
                    if (OnQuestProgressChanged != null)
                        OnQuestProgressChanged(QuestEntryList[index]);
                }

                break;
            }
        }

        public void UpdateGameTime()
        {
            // Asks for fresh state once server time is past the refresh time, and at most once
            // while a reply is pending.
            if (!_waitForUpdateServerState && GameTime.ServerTime > _refreshTime)
                RefreshQuestState();
        }
    }
}
