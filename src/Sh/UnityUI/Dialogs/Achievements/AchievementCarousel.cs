/*
 * Shows achievements in a carousel sorted by PlaceInOrder then Id, redraws its panels when data
 * changes, and passes crown animation and scroll requests to the matching panel or data entry. The
 * first Init call fills the carousel; later calls only redraw the panels already visible, using
 * the data each panel already holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JetBrains.Annotations;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Achievements
{
	public class AchievementCarousel : BaseCarousel<AchievementData, AchievementPanel>
	{
		/// <summary>
		/// Orders by PlaceInOrder and breaks ties by Id, so order 2 with id 7 sorts before order 2
		/// with id 9. It returns 0 only when both values match.
		/// </summary>
		private static int AchievementComparator(AchievementData lhs, AchievementData rhs)
		{
			if (lhs.Achievement.PlaceInOrder < rhs.Achievement.PlaceInOrder)
			{
				return -1;
			}
			if (lhs.Achievement.PlaceInOrder > rhs.Achievement.PlaceInOrder)
			{
				return 1;
			}
			if (lhs.Achievement.Id < rhs.Achievement.Id)
			{
				return -1;
			}
			if (lhs.Achievement.Id > rhs.Achievement.Id)
			{
				return 1;
			}
			return 0;
		}

		public void Init(IList<AchievementData> data)
		{
			if (GetVisibleItems().Count == 0)
			{
				// The sort runs on a copy, so the caller's list keeps its order.
				List<AchievementData> list = new List<AchievementData>();
				list.AddRange(data);
				list.Sort(AchievementComparator);
				Init(list, null);
			}
			else
			{
				foreach (AchievementPanel visibleItem in GetVisibleItems())
				{
					visibleItem.Init(visibleItem.Data);
				}
			}
		}

		public void AnimateSuitableItem(AchievementData achievement)
		{
			AchievementPanel achievementPanel = GetVisibleItems().FirstOrDefault((AchievementPanel element) => element.Data.Id == achievement.Id);
			if (achievementPanel != null)
			{
				achievementPanel.AnimateLastCrown();
			}
		}

		public void TryScrollToFirstAvailableAchievement()
		{
			foreach (AchievementData dataList in GetDataList())
			{
				if (dataList.CanClaimReward())
				{
					ScrollTo(dataList, true);
					break;
				}
			}
		}
	}
}
