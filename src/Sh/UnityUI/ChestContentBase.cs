/*
 * Holds the scroll and chest header references shared by chest content panels, and works out how a
 * chest's guaranteed and possible rewards split into one-per-line entries and two-per-row pairs.
 * CalculateCounts picks a target line count and derives how many rewards must be paired to fit it.
 * It returns the split in Counts, which a subclass such as ChestContentCrusade uses to lay out
 * each block. CreateRewardView builds each reward's view from the prefab registered for its reward
 * type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Rewards;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public abstract class ChestContentBase
	{
		[SerializeField]
		private RectTransform _scrollViewport;
		
		[SerializeField]
		private RectTransform _scrollContainer;

		[Header("Chest")]
		[SerializeField]
		private Image _chestIcon;
		
		[SerializeField]
		private Text _chestName;

		protected RectTransform ScrollViewport => _scrollViewport;

		/// <summary>
		/// The per-block split. As filled by CalculateCounts, each RowsCount field holds the
		/// rewards shown one per line and each ColumnsCount field holds the rewards shown two per
		/// row.
		/// </summary>
		protected struct Counts
		{
			public readonly int DefinitelyElementsInRowsCount;
			
			public readonly int DefinitelyElementsInColumnsCount;

			public readonly int ProbablyElementsInRowsCount;
			
			public readonly int ProbablyElementsInColumnsCount;

			public Counts(int definitelyElementsInRowsCount,
							int definitelyElementsInColumnsCount,
							int probablyElementsInRowsCount,
							int probablyElementsInColumnsCount)
			{
				DefinitelyElementsInRowsCount = definitelyElementsInRowsCount;
				
				DefinitelyElementsInColumnsCount = definitelyElementsInColumnsCount;
				
				ProbablyElementsInRowsCount = probablyElementsInRowsCount;

				ProbablyElementsInColumnsCount = probablyElementsInColumnsCount;
			}
		}

		/// <summary>
		/// The target is 6 lines when both blocks have real rewards and 7 otherwise, raised to the
		/// fewest possible lines if that is larger. An overflow of k lines means 2k rewards must be
		/// paired. These are taken from the possible block first and then from the guaranteed
		/// block. Example: 4 guaranteed (none single-line) and 5 possible (1 single-line) give a
		/// target of 6, an overflow of 3 and toFill 6. Possible pairs 4, leaving toFill 2, and
		/// guaranteed pairs 2. The result is 2 singles plus 1 row, and 1 single plus 2 rows: six
		/// lines.
		/// </summary>
		protected static Counts CalculateCounts(List<BaseChestReward> definitelyRewards, List<BaseChestReward> probablyRewards)
		{
			var realDefinitelyRewardsCount = CountRealRewards(definitelyRewards);

			var realProbablyRewardsCount = CountRealRewards(probablyRewards);

			var elementsInRowsCount = realDefinitelyRewardsCount != 0 && realProbablyRewardsCount != 0 ? 6 : 7;

			var singleLineDefinitelyCount = CountSingleLineRewards(definitelyRewards);
			
			var singleLineProbablyCount = CountSingleLineRewards(probablyRewards);

			// The fewest lines achievable. Single-line rewards take a line each and the rest pair
			// up, with an odd one out taking its own line.
			var currentElementsCount = singleLineDefinitelyCount + singleLineProbablyCount +
									   Mathf.CeilToInt((realDefinitelyRewardsCount - singleLineDefinitelyCount) / 2f) +
									   Mathf.CeilToInt((realProbablyRewardsCount - singleLineProbablyCount) / 2f);

			if (elementsInRowsCount < currentElementsCount)
			{
				elementsInRowsCount = currentElementsCount;
			}

			var toFill = elementsInRowsCount - realDefinitelyRewardsCount - realProbablyRewardsCount;
			// No overflow becomes zero; otherwise each surplus line turns into two rewards to
			// pair.
			toFill = toFill >= 0 ? 0 : -toFill * 2;

			int probablyElementsInRowsCount;
			int definitelyElementsInRowsCount;

			// (n - s) / 2 * 2 is the largest even count of pairable rewards, e.g. 5 real with 1
			// single-line gives 4.
			if (toFill > (realProbablyRewardsCount - singleLineProbablyCount) / 2 * 2)
			{
				probablyElementsInRowsCount = (realProbablyRewardsCount - singleLineProbablyCount) / 2 * 2;
				toFill -= probablyElementsInRowsCount;
			}
			else
			{
				probablyElementsInRowsCount = toFill;
				toFill = 0;
			}

			int definitelyElementsInColumnsCount;

			if (toFill > (realDefinitelyRewardsCount - singleLineDefinitelyCount) / 2 * 2)
			{
				definitelyElementsInRowsCount = (realDefinitelyRewardsCount - singleLineDefinitelyCount) / 2 * 2;
			}
			else
			{
				definitelyElementsInRowsCount = toFill;
			}

			definitelyElementsInColumnsCount = realDefinitelyRewardsCount - definitelyElementsInRowsCount;
			var probablyElementsInColumnsCount = realProbablyRewardsCount - probablyElementsInRowsCount;

			return new Counts(
				definitelyElementsInColumnsCount,
				definitelyElementsInRowsCount,
				probablyElementsInColumnsCount,
				probablyElementsInRowsCount
				);
		}
		
		private static int CountSingleLineRewards(List<BaseChestReward> rewards)
		{
			return rewards.Count(reward => reward.ShouldBeSingleLineInChest());
		}

		/// <summary>
		/// NO_REWARD entries are left out, so they do not add to the line counts.
		/// </summary>
		private static int CountRealRewards(List<BaseChestReward> rewards)
		{
			var sum = 0;

			foreach (var reward in rewards)
			{
				if (reward.GetRewardType() != Reward.Types.Type.NO_REWARD)
				{
					sum++;
				}
			}

			return sum;
		}

		/// <summary>
		/// True when the content is taller than its viewport; it reads the rects from the last
		/// layout pass.
		/// </summary>
		public bool HasScroll()
		{
			return _scrollViewport.rect.height < _scrollContainer.rect.height;
		}

		public void SetChestNameAndIcon(Sprite icon, string name)
		{
			_chestIcon.sprite = icon;
			_chestName.text = name;
		}

		/// <summary>
		/// Returns null when no prefab is registered for the reward's type; callers skip such
		/// rewards.
		/// </summary>
		public GameObject CreateRewardView(BaseChestReward reward, bool optional)
		{
			var prefab = Main.Instance.SpriteStorages.ChestRewards.GetPrefab(reward.GetRewardType());
			if (prefab == null)
			{
				return null;
			}

			return reward.CreateView(prefab, optional);
		}
	}
}
