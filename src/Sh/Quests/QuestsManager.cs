/*
 * Holds the chapter and daily quest managers, feeds them quest data from the server, and answers
 * reward and navigation queries by routing each quest to the manager that owns it. Init subscribes
 * to timed updates and to room construction; Clear undoes both and empties quest state.
 * OnQuestState replaces all quest state from a full snapshot, and OnQuestChanges applies
 * expirations and updates. Both pass entries through ProcessQuests, which sends each entry to
 * chapter or daily depending on the current chapter's quest lists. Navigate turns a quest into a
 * scheduled subtutorial through the navigation system, and the static comparators order quests for
 * display.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.Rooms;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.Utils.Log;

namespace Sh.Quests
{
	public class QuestsManager : IQuestManager, ITimeDependentBehaviour
	{
		public readonly LockableVoidEvent ChangedEvent = new LockableVoidEvent();
		private readonly QuestNavigationSystem _navigationSystem = new QuestNavigationSystem();

		public QuestsManager()
		{
			ChapterQuests = new ChapterQuestManager();
			DailyQuests = new DailyQuestManager();
		}
		
		public ChapterQuestManager ChapterQuests { get; private set; }
		public DailyQuestManager DailyQuests { get; private set; }

		public void Init()
		{
			Game.Instance.TimedGameObjectsCollection.AddBehaviour(this);
			Game.Instance.Location.Rooms.OnRoomConstructionComplete += OnRoomConstructionComplete;
		}

		public void Clear()
		{
			ChapterQuests.CurrentChapter = null;
			ChapterQuests.QuestEntryList.Clear();
			DailyQuests.Clear();
			Game.Instance.TimedGameObjectsCollection.RemoveBehaviour(this);
			Game.Instance.Location.Rooms.OnRoomConstructionComplete -= OnRoomConstructionComplete;
		}
		
		private void OnRoomConstructionComplete(RoomBase room)
		{
			if (room == null || room.Room.Type != Room.Types.Type.THRONE)
			{
				return;
			}

			// The refresh happens only when the finished throne grade exactly equals the minimum
			// grade for daily quests, so later upgrades do not trigger it again.
			if (room.Room.Grade == DataHelper.Quests.GetMinThroneRoomGradeForDailyQuests())
			{
				DailyQuests.RefreshQuestState();
			}
		}

		public void OnQuestState(Chapter currentChapter, IList<Reward> chapterRewards, IList<QuestEntry> questEntries, QuestPointsChestProgress dailyQuestProgress, int dailyQuestsRefreshTime)
		{
			// The chapter must be set before ProcessQuests, because IsChapterQuest routes entries
			// by its quest lists; both lists are cleared so the snapshot replaces the old state
			// instead of merging with it.
			ChapterQuests.CurrentChapter = currentChapter;
			ChapterQuests.QuestEntryList.Clear();
			DailyQuests.QuestEntryList.Clear();
			
			DailyQuests.SetRefreshTime(dailyQuestsRefreshTime);
			DailyQuests.SetProgress(dailyQuestProgress);

			ProcessQuests(questEntries, false);
			if (currentChapter != null)
			{
				ChapterQuests.OnChapterRewardsChanged(currentChapter.Id, chapterRewards);
			}
		}

		public void OnQuestChanges(IList<QuestEntry> questEntries, IList<int> expiredQuests)
		{
			// Expired ids are removed only from the daily list; ids not found there are ignored.
			foreach (var questId in expiredQuests)
			{
				if (DailyQuests.QuestEntryList.Count > 0 &&
				    DailyQuests.QuestEntryList.Any(item => item.Id == questId))
				{
					var expireQuest = DailyQuests.QuestEntryList.Find(item => item.Id == questId);
					if (expireQuest != null)
					{
						DailyQuests.QuestEntryList.Remove(expireQuest);
					}
				}
			}

			// The removal notice fires whenever any expired ids arrive, even if none of them
			// matched a daily quest.
			if (expiredQuests.Count > 0)
			{
				DailyQuests.DispatchQuestRemoved();
			}
			ProcessQuests(questEntries, true);
		}

		private void ProcessQuests(IEnumerable<QuestEntry> questEntries, bool change)
		{
			// The event stays locked while the whole batch is applied and is called once after
			// unlocking.
			ChangedEvent.Lock();
			foreach (var questEntry in questEntries)
			{
				var questSettings = DataHelper.Quests.GetQuest(questEntry.Id);
				// Entries with no quest settings are logged and skipped, so they reach neither
				// manager.
				if (questSettings == null)
				{
					Logger.Error(string.Format("Quest with id {0} not found!", questEntry.Id));
					continue;
				}

				ProcessQuest(questEntry);
				// Start steps are scheduled only for incremental changes and only while progress
				// is 0, so a full snapshot never schedules them.
				if (!change || questEntry.Progress != 0)
				{
					continue;
				}

				if (questSettings.StartStepsNullOrEmpty == false)
				{
					Main.Instance.Session.Tutorial.ScheduleSubtutorial(questSettings.StartStepsList);
				}
			}
			ChangedEvent.Unlock();
			ChangedEvent.Call();
		}

		private void ProcessQuest(QuestEntry questEntry)
		{
			if (IsChapterQuest(questEntry))
			{
				ChapterQuests.ProcessChapterQuest(questEntry);
			}
			else
			{
				DailyQuests.ProcessDailyQuest(questEntry);
			}
		}
		
		public bool HasQuests()
		{
			return ChapterQuests.QuestEntryList.Count > 0
			       || DailyQuests.QuestEntryList.Count > 0
			       || DataHelper.Quests.GetAllChapters().Count > 0;
		}

		private bool IsChapterQuest(QuestEntry questEntry)
		{
			// Without a current chapter, every entry counts as daily.
			return ChapterQuests.CurrentChapter != null
			       && ChapterQuests.CurrentChapter.QuestListsList.Any(questList => questList.QuestsList.Any(questId => questId == questEntry.Id));
		}

		public bool HasNavigate(IQuestInfo questInfo)
		{
			// A quest is navigable while its reward is unreached and either the navigation system
			// matches it or its id is negative.
			return questInfo.GetQuest() != null 
			       && GetRewardCollectState(questInfo) == RewardCollectState.Unreached
			       && (_navigationSystem.HasNavigation(questInfo) || questInfo.GetQuest().Id < 0);
		}

		public bool IsAdQuest(IQuestInfo questInfo)
		{
			return questInfo.GetQuest() != null
			       && GetRewardCollectState(questInfo) == RewardCollectState.Unreached
			       && DataHelper.Quests.IsAdQuest(questInfo.GetQuest().Id);
		}

		public void Navigate(IQuestInfo questInfo)
		{
			if (HasNavigate(questInfo) == false)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Quest.Empty.Navigation"));
				return;
			}

			// A non-empty wrong-navigation message is shown and stops navigation; an empty one
			// lets it proceed.
			var wrongNavMessage = _navigationSystem.GetWrongNavigationMessage(questInfo);
			if (!string.IsNullOrEmpty(wrongNavMessage))
			{
				Main.Instance.GuiManager.ShowMessage(wrongNavMessage);
				return;
			}

			var navigationTutorialStep = _navigationSystem.GetNavigation(questInfo);
			// A null step ends navigation without any message.
			if (navigationTutorialStep == null)
			{
				return;
			}

			// The quest dialog is hidden and the location is returned to its default state before
			// the subtutorial is scheduled.
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<QuestDialog>(dialog => dialog.Hide());
			if (!(Game.Instance.Location.GetState() is LocationState.MainStateDefault))
			{
				Game.Instance.Location.SetState(LocationState.MainStateDefault.Instance);
			}
			Main.Instance.Session.Tutorial.ScheduleSubtutorial(navigationTutorialStep);
		}
		
		private IQuestManager GetSuitableQuestManager(IQuestInfo questInfo)
		{
			// Any quest info that is not a ChapterQuestInfo is treated as daily.
			return questInfo is ChapterQuestInfo ? ChapterQuests : (IQuestManager) DailyQuests;
		}
		
		#region IQuestManager impl
		public override int GetCountQuestsWithAvailableReward()
		{
			var countChapterQuestsWithAvailableReward = ChapterQuests.GetCountQuestsWithAvailableReward();
			var countDailyQuestsWithAvailableReward = DailyQuests.GetCountQuestsWithAvailableReward();
			// New wallposts are counted together with both managers' available rewards.
			var countWallpostsWithAvailableReward = FakeSocialNetworkState.GetNewWallpostsCount();
			return countChapterQuestsWithAvailableReward + countDailyQuestsWithAvailableReward + countWallpostsWithAvailableReward;
		}	

		public override int GetLimit(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).GetLimit(questInfo);
		}

		public override int GetProgress(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).GetProgress(questInfo);
		}

		public override RewardCollectState GetRewardCollectState(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).GetRewardCollectState(questInfo);
		}

		public override IList<Reward> GetRewardList(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).GetRewardList(questInfo);
		}

		public override IList<Reward> GetAdditionalRewardList(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).GetAdditionalRewardList(questInfo);
		}

		public override void ClaimReward(IQuestInfo questInfo)
		{
			GetSuitableQuestManager(questInfo).ClaimReward(questInfo);
			// Quests with negative ids stop after claiming; only the others look up their settings
			// and schedule stop steps.
			if (questInfo.GetQuest().Id < 0)
			{
				return;
			}
			var quest = DataHelper.Quests.GetQuest(questInfo.GetQuest().Id);
			if (quest.StopStepsNullOrEmpty == false)
			{
				Main.Instance.Session.Tutorial.ScheduleSubtutorial(quest.StopStepsList);
			}
		}

		public override bool IsRewardClaimed(IQuestInfo questInfo)
		{
			return GetSuitableQuestManager(questInfo).IsRewardClaimed(questInfo);
		}

		public override int EqualsCollectRewardStateComparator(IQuestInfo left, IQuestInfo right)
		{
			return GetSuitableQuestManager(left).EqualsCollectRewardStateComparator(left, right);
		}

		public static int QuestInfoComparator(IQuestInfo left, IQuestInfo right)
		{
			// Delegates to the global location's manager, which picks the sub-manager from the
			// left quest only.
			return Game.Instance.Location.Quests.EqualsCollectRewardStateComparator(left, right);
		}
	
		public static int QuestInfoComparatorWithCollectRewardState(IQuestInfo left, IQuestInfo right)
		{
			var leftRewardCollectState = Game.Instance.Location.Quests.GetRewardCollectState(left);
			var rightRewardCollectState = Game.Instance.Location.Quests.GetRewardCollectState(right);
			// The order is: collected quests last, available before unreached, then higher
			// SortOrder first, then the owning manager's comparator. For example, SortOrder 5
			// against 2 gives -(1) = -1, which puts the 5 first.
			if (leftRewardCollectState == RewardCollectState.Collected && rightRewardCollectState != RewardCollectState.Collected)
			{
				return 1;
			}
			if (leftRewardCollectState != RewardCollectState.Collected && rightRewardCollectState == RewardCollectState.Collected)
			{
				return -1;
			}
			if (leftRewardCollectState == RewardCollectState.Unreached && rightRewardCollectState == RewardCollectState.Available)
			{
				return 1;
			}
			if (leftRewardCollectState == RewardCollectState.Available && rightRewardCollectState == RewardCollectState.Unreached)
			{
				return -1;
			}
			if (left.GetQuest().SortOrder != right.GetQuest().SortOrder)
			{
				return -left.GetQuest().SortOrder.CompareTo(right.GetQuest().SortOrder);
			}
			return QuestInfoComparator(left, right);
		}
		#endregion

		#region ITimeDependentBehaviour
		public void UpdateGameTime()
		{
			// Only daily quests receive game time updates.
			DailyQuests.UpdateGameTime();
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.LocationBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.Quests;
		}
		#endregion
	}
}
