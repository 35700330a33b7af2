using System;
using System.Collections.Generic;
using Sh.Quests;
using UnityEngine;

namespace Sh.UnityUI
{
	/// <summary>
	/// The quests dialog: the chapter's quests, the daily quests and the news feed, one page at a
	/// time (QuestPageControl's tabs pick the page). A quest whose reward waits is collected by a
	/// click on it.
	/// </summary>
	public class QuestDialog : BaseDialog
	{
		/// <summary>
		/// The page shown when a chapter is completed.
		/// </summary>
		[Serializable]
		public class ChapterCompletePage
		{
			public GameObject Page;
		}

		[SerializeField] private GameObject _chapterQuestsPage;
		[SerializeField] private GameObject _dailyQuestsPage;
		[SerializeField] private GameObject _fakeSocialPage;
		[SerializeField] private RectTransform _chapterTasksHolder;
		[SerializeField] private RectTransform _dailyTasksHolder;
		[SerializeField] private QuestTask _taskPrefab;

		private readonly List<QuestTask> _tasks = new List<QuestTask>();
		private IQuestManager _currentManager;

		public void OnSelectChapterQuests()
		{
			var chapterQuests = Game.Instance.Location.Quests.ChapterQuests;
			ShowPage(_chapterQuestsPage);
			FillTasks(_chapterTasksHolder, chapterQuests, chapterQuests.GetSortedQuestInfoList(true));
		}

		public void OnSelectDailyQuests()
		{
			var dailyQuests = Game.Instance.Location.Quests.DailyQuests;
			ShowPage(_dailyQuestsPage);
			FillTasks(_dailyTasksHolder, dailyQuests, dailyQuests.GetSortedQuestInfoList());
			dailyQuests.MarkAsViewedNewDailyQuests();
		}

		public void OnSelectFakeSocial()
		{
			ShowPage(_fakeSocialPage);
			FakeSocialNetworkState.SetAllWallpostsRead();
		}

		public void ShowDailyQuests()
		{
			OnSelectDailyQuests();
		}

		/// <summary>
		/// The daily quests, with that quest marked.
		/// </summary>
		public void SelectDailyQuests(IQuestInfo questInfo)
		{
			OnSelectDailyQuests();
			foreach (var task in _tasks)
			{
				task.SetChecked(task.QuestInfo != null && questInfo != null && task.QuestInfo.GetQuest().Id == questInfo.GetQuest().Id);
			}
		}

		private void ShowPage(GameObject page)
		{
			foreach (var each in new[] { _chapterQuestsPage, _dailyQuestsPage, _fakeSocialPage })
			{
				if (each != null)
					each.SetActive(each == page);
			}
		}

		private void FillTasks(RectTransform holder, IQuestManager manager, IList<IQuestInfo> quests)
		{
			_currentManager = manager;
			_tasks.Clear();
			if (holder == null || _taskPrefab == null)
				return;
			UI.UIUtils.DestroyChildren(holder);
			foreach (IQuestInfo quest in quests)
			{
				QuestTask task = Instantiate(_taskPrefab, holder, false);
				task.Init(quest, OnTaskClick, manager.GetRewardCollectState(quest));
				_tasks.Add(task);
			}
		}

		/// <summary>
		/// Collects the reward of a quest whose task is done and shows the page anew.
		/// </summary>
		private void OnTaskClick(IQuestInfo questInfo)
		{
			if (_currentManager == null || _currentManager.GetRewardCollectState(questInfo) != RewardCollectState.Available
				|| _currentManager.GetProgress(questInfo) < _currentManager.GetLimit(questInfo))
				return;
			_currentManager.ClaimReward(questInfo);
			if (_currentManager is DailyQuestManager)
				OnSelectDailyQuests();
			else
				OnSelectChapterQuests();
		}
	}
}
