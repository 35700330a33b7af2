using System.Collections.Generic;
using Sh.Settings;

namespace Sh.Quests
{
	/// <summary>
	/// A quest as the quest dialogs see it: its settings, and, for a chapter quest, its chapter
	/// and its place in the chapter's quest list.
	/// </summary>
	public abstract class IQuestInfo
	{
		public abstract IList<int> GetOwnerQuestList();
		public abstract int GetIndexInOwnerQuestList();
		public abstract Chapter GetChapter();
		public abstract Quest GetQuest();
	}

	/// <summary>
	/// Progress and rewards of quests. QuestsManager routes each call to the chapter or the daily
	/// quests by the type of the info.
	/// </summary>
	public abstract class IQuestManager
	{
		public abstract int GetCountQuestsWithAvailableReward();
		public abstract int GetLimit(IQuestInfo questInfo);
		public abstract int GetProgress(IQuestInfo questInfo);
		public abstract RewardCollectState GetRewardCollectState(IQuestInfo questInfo);
		public abstract IList<Sh.Settings.Reward> GetRewardList(IQuestInfo questInfo);
		public abstract IList<Sh.Settings.Reward> GetAdditionalRewardList(IQuestInfo questInfo);
		public abstract void ClaimReward(IQuestInfo questInfo);
		public abstract bool IsRewardClaimed(IQuestInfo questInfo);
		public abstract int EqualsCollectRewardStateComparator(IQuestInfo left, IQuestInfo right);
	}

	/// <summary>
	/// Arrows that lead the player to where a quest's task is done. An element answers for the
	/// quests whose task tags it knows.
	/// </summary>
	public abstract class IQuestNavigationElement
	{
		public abstract bool HasNavigation(IList<string> tags);

		/// <summary>
		/// True when the quest can't be done now; GetWrongNavigationMessage says why.
		/// </summary>
		public abstract bool HasWrongNavigation(Quest quest);
		public abstract string GetWrongNavigationMessage();
		public abstract TutorialStep GetNavigation(IList<string> tags);
	}

	/// <summary>
	/// Task tags shared by several navigation elements.
	/// </summary>
	public static class Tags
	{
		public const string OBTAIN = "obtain";
		public const string UNIT = "unit";
	}

	/// <summary>
	/// Finds the navigation of a quest: the steps its settings name, else the first element that
	/// knows the quest's task tags.
	/// </summary>
	public class QuestNavigationSystem
	{
		private readonly List<IQuestNavigationElement> _elements = new List<IQuestNavigationElement>
		{
			new QuestNavigationToConcretePve(),
			new QuestNavigationToCrusade(),
			new QuestNavigationToCustomizeCastle(),
			new QuestNavigationToGifts(),
			new QuestNavigationToInvasion(),
			new QuestNavigationToJoinClan(),
			new QuestNavigationToObtainUnit(),
			new QuestNavigationToTourney(),
		};

		private static IList<string> GetTags(Quest quest)
		{
			return quest.Task != null ? (IList<string>) quest.Task.TagsList : new List<string>();
		}

		private IQuestNavigationElement FindElement(IQuestInfo questInfo)
		{
			Quest quest = questInfo.GetQuest();
			if (quest == null)
			{
				return null;
			}
			IList<string> tags = GetTags(quest);
			return _elements.Find(element => element.HasNavigation(tags));
		}

		public bool HasNavigation(IQuestInfo questInfo)
		{
			Quest quest = questInfo.GetQuest();
			return quest != null && (!quest.NavigationStepsNullOrEmpty || FindElement(questInfo) != null);
		}

		/// <summary>
		/// Null or empty when the navigation can be shown.
		/// </summary>
		public string GetWrongNavigationMessage(IQuestInfo questInfo)
		{
			IQuestNavigationElement element = FindElement(questInfo);
			return element != null && element.HasWrongNavigation(questInfo.GetQuest()) ? element.GetWrongNavigationMessage() : null;
		}

		public TutorialStep GetNavigation(IQuestInfo questInfo)
		{
			Quest quest = questInfo.GetQuest();
			if (quest == null)
			{
				return null;
			}
			if (!quest.NavigationStepsNullOrEmpty)
			{
				return new TutorialStep(0, TutorialShowUiState.TUTORIAL_UI_ALL, quest.NavigationStepsList, null);
			}
			IQuestNavigationElement element = FindElement(questInfo);
			return element != null ? element.GetNavigation(GetTags(quest)) : null;
		}
	}
}
