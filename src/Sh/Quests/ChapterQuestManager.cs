/*
 * Tracks chapter-based quests: the active chapter, one live entry per quest chain in that chapter,
 * and the chapter's pending rewards. Reward states, progress values and counts are derived from
 * `QuestEntryList` and the chapter's static quest lists. Entries arrive through
 * `ProcessChapterQuest`. Claims replace entries and advance chapters. Claiming is wrapped in a
 * lock on the shared quest changed event, so listeners get one call after all list edits are done.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Audio;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.Tutorial;
using Sh.UnityUI;
using Sh.UnityUI.Inventory;
using Sh.Utils;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Quests
{
    public class ChapterQuestManager : IQuestManager
    {
        public event Action<QuestEntry> OnQuestProgressChanged;
        public event Action<QuestEntry> OnQuestAdded;

        /// <summary>
        /// Holds at most the current quest of each chain in `CurrentChapter`. A chain whose last
        /// quest was claimed has no entry left, and `GetRewardCollectState` then reads the whole
        /// chain as collected.
        /// </summary>
        public List<QuestEntry> QuestEntryList = new List<QuestEntry>();
        /// <summary>
        /// A null value means no chapter is active after the last one was finished. Most queries
        /// then report everything as collected.
        /// </summary>
        public Chapter CurrentChapter;

        /// <summary>
        /// Replaced wholesale by `OnChapterRewardsChanged`, granted and cleared by
        /// `ClaimChapterReward`.
        /// </summary>
        private readonly List<Reward> _currentChapterRewards = new List<Reward>();

        public Sprite GetChapterRewardSprite()
        {
            var chest = GetChapterReward();
            return chest != null ? chest.GetIcon() : null;
        }

        /// <summary>
        /// Returns the chest for the first chest-type reward of the current chapter, skipping other
        /// reward types. It returns null when there is none.
        /// </summary>
        public Chest GetChapterReward()
        {
            foreach (var reward in _currentChapterRewards)
            {
                if (reward.Type != Reward.Types.Type.CHEST_REWARD)
                {
                    continue;
                }

                return DataHelper.Chests.GetChest(reward.GetExtension(ChestReward.Ext).ChestId);
            }

            return null;
        }

        /// <summary>
        /// Worked example: with 3 of 8 quests collected this returns 0.375, and
        /// `GetNextNormalizedChapterProgress` returns 0.5, the value after one more claim.
        /// </summary>
        public float GetNormalizedChapterProgress(Chapter chapter)
        {
            if (chapter == null)
            {
                return 1f;
            }

            return (float) GetCompletedQuestCount(chapter)/GetTotalQuestCount(chapter);
        }

        public float GetNextNormalizedChapterProgress(Chapter chapter)
        {
            if (chapter == null)
            {
                return 1f;
            }

            return (float) (GetCompletedQuestCount(chapter) + 1)/GetTotalQuestCount(chapter);
        }

        public int GetTotalQuestCount(Chapter chapter)
        {
            return GetSumInQuestList(chapter, questList => questList.QuestsNullOrEmpty ? 0 : questList.QuestsList.Count);
        }

        public int GetCompletedQuestCount(Chapter chapter)
        {
            return GetCountChapterQuestWithState(chapter, RewardCollectState.Collected);
        }

        /// <summary>
        /// Used for the availability indicator. A fully collected current chapter yields 1,
        /// standing for its pending chapter reward rather than a quest reward.
        /// </summary>
        public override int GetCountQuestsWithAvailableReward()
        {
            if (CurrentChapter == null)
            {
                return 0;
            }

            if (GetTotalQuestCount(CurrentChapter) == GetCompletedQuestCount(CurrentChapter))
            {
                // для отображения индикатора доступности награды на кнопке главы, текущая открытая глава должна дсотигнуть своей точке накопления
                return 1;
            }

            return GetCountChapterQuestWithState(CurrentChapter, RewardCollectState.Available);
        }

        public override int GetLimit(IQuestInfo questInfo) // лимит - сколько нужно набрать чтобы продвинуть квест дальше по цепочке наград в рамках главы
        {
            var questEntry = QuestEntryList.FirstOrDefault(element => element.Id == questInfo.GetQuest().Id);
            return questEntry != null ? questEntry.Limit : questInfo.GetQuest().Task.Limit;
        }

        /// <summary>
        /// Quests in earlier chapters read as full (task limit), quests in later chapters read as
        /// 0. In the current chapter, a quest without an entry is treated as full, since only the
        /// active quest of each chain keeps an entry.
        /// </summary>
        public override int GetProgress(IQuestInfo questInfo) // прогресс - сколько уже скопилось в рамках главы
        {
            if (CurrentChapter == null || questInfo.GetChapter().Id < CurrentChapter.Id)
            {
                return questInfo.GetQuest().Task.Limit;
            }

            if (CurrentChapter.Id == questInfo.GetChapter().Id)
            {
                return QuestEntryList.Any(x => x.Id == questInfo.GetQuest().Id) ? QuestEntryList.Find(x => x.Id == questInfo.GetQuest().Id).Progress : questInfo.GetQuest().Task.Limit;
            }

            return 0;
        }

        /// <summary>
        /// Scans entries. An entry for this quest gives Collected or Available by its `Completed`
        /// flag. An entry further along the same chain marks this quest Collected, and an earlier
        /// one marks it Unavailable. With no entry in its chain, the chain is finished, so
        /// Collected.
        /// </summary>
        public override RewardCollectState GetRewardCollectState(IQuestInfo questInfo)
        {
            if (CurrentChapter == null)
            {
                return RewardCollectState.Collected;
            }

            foreach (var questEntry in QuestEntryList)
            {
                if (questEntry.Id == questInfo.GetQuest().Id)
                {
                    return questEntry.Completed ? RewardCollectState.Collected : RewardCollectState.Available;
                }

                var otherQuestInfo = ChapterQuestInfo.CreateWithQuestEntry(questEntry);

                if (otherQuestInfo.GetOwnerQuestList().Equals(questInfo.GetOwnerQuestList()))
                {
                    return otherQuestInfo.GetIndexInOwnerQuestList() > questInfo.GetIndexInOwnerQuestList() ? RewardCollectState.Collected : RewardCollectState.Unavailable;
                }
            }

            return RewardCollectState.Collected;
        }

        /// <summary>
        /// Rewards for any chapter other than the active one are logged and ignored, leaving the
        /// stored list unchanged.
        /// </summary>
        public void OnChapterRewardsChanged(int chapterId, IList<Reward> rewards)
        {
            if (CurrentChapter == null || CurrentChapter.Id != chapterId)
            {
                Sh.Utils.Log.Logger.ErrorFormat("wrong chapterId {0}", chapterId);
                return;
            }

            _currentChapterRewards.Clear();
            _currentChapterRewards.AddRange(rewards);
        }

        /// <summary>
        /// Only an Available quest can be claimed, so a matching entry is known to exist for
        /// `First`.
        /// </summary>
        public override void ClaimReward(IQuestInfo questInfo)
        {
            if (GetRewardCollectState(questInfo) != RewardCollectState.Available)
            {
                return;
            }

            Game.Instance.Location.Quests.ChangedEvent.Lock();
            ClaimQuestReward(QuestEntryList.First(x => x.Id == questInfo.GetQuest().Id));
            Game.Instance.Location.Quests.ChangedEvent.Call();
            Game.Instance.Location.Quests.ChangedEvent.Unlock();
        }

        /// <summary>
        /// The chest is read before the reward list is cleared below. The server is told, rewards
        /// are granted, then the next chapter is seeded with a zero-progress entry for the first
        /// quest of each non-empty chain.
        /// </summary>
        public void ClaimChapterReward()
        {
            Game.Instance.Location.Quests.ChangedEvent.Lock();

            var chest = GetChapterReward();

            QuestCommand.ClaimChapterReward(CurrentChapter.Id);

            RewardsManager.GiveWithoutCheck(_currentChapterRewards);

            CurrentChapter = GetNextChapter(CurrentChapter.Id);
            _currentChapterRewards.Clear();
            QuestEntryList.Clear();

            if (CurrentChapter != null)
            {
                foreach (var chapterQuestList in CurrentChapter.QuestListsList)
                {
                    if (chapterQuestList.QuestsNullOrEmpty)
                    {
                        continue;
                    }

                    var quest = DataHelper.Quests.GetQuest(chapterQuestList.QuestsList[0]);

                    if (quest == null)
                    {
                        continue;
                    }

                    QuestEntryList.Add(new QuestEntry(quest.Id, 0, quest.Task.Limit, null, quest.RewardsList, null));
                }
            }

            // The changed event fires only here, after the chapter switch and list reseeding, and
            // before the chest opening starts.
            Game.Instance.Location.Quests.ChangedEvent.Call();
            Game.Instance.Location.Quests.ChangedEvent.Unlock();

            if (chest != null)
            {
                // The chest is opened only if storage holds one with a matching item id. Scheduled
                // tutorials stay paused until its dialog closes.
                var storedChest = Game.Instance.Location.Storage.Chests.FirstOrDefault(element => element.GetItemId() == chest.Id);

                if (storedChest != null)
                {
                    OpenChestCommand.Send(storedChest, null);
                    Main.Instance.GuiManager.OnHideDialog += OnHideDialog;
                    ScheduledTutorialEntity.Pause();
                }

                // The end-of-chapter subtutorial is attempted only when the finished chapter had a
                // chest reward.
                TryScheduleEndChapterSubtutorial();
            }
        }

        /// <summary>
        /// Ignores other dialogs, so the handler stays subscribed until an `OpenChestDialog`
        /// closes. It then unsubscribes and resumes the tutorial paused in `ClaimChapterReward`.
        /// </summary>
        private void OnHideDialog(BaseDialog dialog)
        {
            if (!(dialog is OpenChestDialog))
            {
                return;
            }

            Main.Instance.GuiManager.OnHideDialog -= OnHideDialog;
            ScheduledTutorialEntity.Resume();
        }

        private void TryScheduleEndChapterSubtutorial()
        {
            // Targets the chapter just finished. That is the one before the new current chapter,
            // or the last chapter when none follows.
            var chapter = CurrentChapter != null? GetPrevChapter(CurrentChapter.Id) : GetLastChapter();

            if (chapter == null || chapter.StopStepsNullOrEmpty)
            {
                return;
            }

            Main.Instance.Session.Tutorial.ScheduleSubtutorial(chapter.StopStepsList);
        }

        /// <summary>
        /// Grants rewards locally, plays the sound and notifies the server. The entry's slot then
        /// advances along its chain. Example: chain [10, 11, 12] with entry 11 at position 1 &lt; 2
        /// is replaced by 12 with progress 0. Claiming 12 removes the slot.
        /// </summary>
        private void ClaimQuestReward(QuestEntry questEntry)
        {
            var index = QuestEntryList.IndexOf(questEntry);

            if (index == -1)
            {
                return;
            }

            RewardsManager.GiveWithoutCheck(questEntry.RewardsList);
            Main.Instance.Audio.PlaySound(SoundIds.HC_Get_QuestReward);

            QuestCommand.ClaimChapterQuestReward(questEntry.Id);

            var questInfo = ChapterQuestInfo.CreateWithQuestEntry(questEntry);

            if (questInfo.GetIndexInOwnerQuestList() < questInfo.GetOwnerQuestList().Count - 1)
            {
                var quest = DataHelper.Quests.GetQuest(questInfo.GetOwnerQuestList()[questInfo.GetIndexInOwnerQuestList() + 1]);
                QuestEntryList[index] = new QuestEntry(quest.Id, 0, quest.Task.Limit, false, quest.RewardsList, null);
            }
            else
            {
                QuestEntryList.RemoveAt(index);
            }
        }

        public override bool IsRewardClaimed(IQuestInfo questInfo)
        {
            return GetRewardCollectState(questInfo) == RewardCollectState.Collected;
        }

        public Chapter GetCurrentChapter()
        {
            return CurrentChapter != null ? CurrentChapter : GetLastChapter();
        }

        private static Chapter GetLastChapter()
        {
            return DataHelper.Quests.GetAllChapters().LastOrDefault();
        }

        /// <summary>
        /// The `i != 0` check gives the first chapter no predecessor, so null is returned for it
        /// and for unknown ids.
        /// </summary>
        public Chapter GetPrevChapter(int id)
        {
            var allChapters = DataHelper.Quests.GetAllChapters();

            for (var i = allChapters.Count - 1; i >= 0; i--)
            {
                if (allChapters[i].Id == id && i != 0)
                {
                    return allChapters[i - 1];
                }
            }

            return null;
        }

        /// <summary>
        /// Null for the last chapter or an unknown id. `ClaimChapterReward` uses that to end
        /// chapter progression.
        /// </summary>
        private static Chapter GetNextChapter(int id)
        {
            var allChapters = DataHelper.Quests.GetAllChapters();

            for (var i = 0; i < allChapters.Count; i++)
            {
                if (allChapters[i].Id == id && i < allChapters.Count - 1)
                {
                    return allChapters[i + 1];
                }
            }

            return null;
        }

        public override IList<Reward> GetRewardList(IQuestInfo questInfo)
        {
            return QuestEntryList.FirstOrDefault(x => x.Id == questInfo.GetQuest().Id)
                                 ?.RewardsList ??
                   questInfo.GetQuest()
                            .RewardsList;
        }

        public override IList<Reward> GetAdditionalRewardList(IQuestInfo questInfo)
        {
            return null;
        }

        /// <summary>
        /// Builds infos from the game-wide `ChapterQuests` entries, not from this instance's list.
        /// It sorts with the collect-state-aware comparator only when requested.
        /// </summary>
        public IList<IQuestInfo> GetSortedQuestInfoList(bool checkRewardCollectState)
        {
            var targetQuestInfoList = new List<IQuestInfo>();

            foreach (var questEntry in Game.Instance.Location.Quests.ChapterQuests.QuestEntryList)
            {
                targetQuestInfoList.Add(ChapterQuestInfo.CreateWithQuestEntry(questEntry));
            }

            if (checkRewardCollectState)
            {
                targetQuestInfoList.Sort(QuestsManager.QuestInfoComparatorWithCollectRewardState);
            }
            else
            {
                targetQuestInfoList.Sort(QuestsManager.QuestInfoComparator);
            }

            return targetQuestInfoList;
        }

        /// <summary>
        /// Orders quests by the first quest id of their chain. A quest with an empty chain falls
        /// back to comparing its own id.
        /// </summary>
        public override int EqualsCollectRewardStateComparator(IQuestInfo left, IQuestInfo right)
        {
            if (left.GetOwnerQuestList().Count == 0)
            {
                return Math.Sign(left.GetQuest().Id - right.GetQuest().Id);
            }

            return Math.Sign(left.GetOwnerQuestList()[0] - right.GetOwnerQuestList()[0]);
        }

        private static int GetSumInQuestList(Chapter chapter, Func<Chapter.Types.QuestList, int> questListSelector)
        {
            return chapter == null ? 0 : chapter.QuestListsList.Sum(questListSelector);
        }

        /// <summary>
        /// Counts quest ids across every chain of the chapter, not only those with live entries.
        /// </summary>
        private static int GetCountInChapterQuestByid(Chapter chapter, Func<int, bool> questIdSelector)
        {
            return chapter == null ? 0 : chapter.QuestListsList.Sum(questList => questList.QuestsList.Count(questIdSelector));
        }

        private int GetCountChapterQuestWithState(Chapter chapter, RewardCollectState rewardCollectState)
        {
            // Rebuilds an info per quest id and reuses `GetRewardCollectState`, so counts follow
            // the same chain-position rules.
            return chapter == null ? 0 : GetCountInChapterQuestByid(chapter, questId => GetRewardCollectState(ChapterQuestInfo.Create(chapter, DataHelper.Quests.GetQuest(questId))) == rewardCollectState);
        }

        /// <summary>
        /// Updates by id. An existing entry is replaced in place and raises a progress event, and
        /// an unknown id is appended and raises an added event.
        /// </summary>
        public void ProcessChapterQuest(QuestEntry questEntry)
        {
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
            OnQuestProgressChanged?.Invoke(quest);
        }

        private void DispatchQuestAdded(QuestEntry quest)
        {
            OnQuestAdded?.Invoke(quest);
        }
    }
}
