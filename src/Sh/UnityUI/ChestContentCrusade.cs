/*
 * Lays out a chest's guaranteed and possible rewards in two vertical blocks, using the split from
 * CalculateCounts. The highest-weight rewards each take their own line, and the rest are paired
 * two per row inside copies of the row prefab. A block with nothing to show has its title and
 * layout hidden.
 */
using System;
using System.Collections.Generic;
using Sh.Rewards;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	[Serializable]
	public class ChestContentCrusade : ChestContentBase
	{
		[SerializeField]
		private Text _layoutDefinitelyTitle;
		
		[SerializeField]
		private VerticalLayoutGroup _layoutDefinitely;
		
		[SerializeField]
		private Text _layoutProbablyTitle;
		
		[SerializeField]
		private VerticalLayoutGroup _layoutProbably;

		[SerializeField]
		private GameObject _rowObjectPrefab;

		public void Init(List<BaseChestReward> definitelyRewards, List<BaseChestReward> probablyRewards)
		{
			var counts = CalculateCounts(definitelyRewards, probablyRewards);

			InitBlock(definitelyRewards, _layoutDefinitely, _layoutDefinitelyTitle, counts.DefinitelyElementsInRowsCount, counts.DefinitelyElementsInColumnsCount);
			
			InitBlock(probablyRewards, _layoutProbably, _layoutProbablyTitle, counts.ProbablyElementsInRowsCount, counts.ProbablyElementsInColumnsCount);
		}
		
		private void InitBlock(List<BaseChestReward> rewards, VerticalLayoutGroup layout, Text title, int elementsInRowsCount, int elementsInColumnsCount)
		{
			var hasRewards = elementsInRowsCount != 0 || elementsInColumnsCount != 0;

			title.gameObject.SetActive(hasRewards);
			layout.gameObject.SetActive(hasRewards);

			if (!hasRewards)
			{
				return;
			}

			// Sorted ascending; the Stack built from the list pops the last element first, so
			// rewards come out from highest to lowest weight.
			rewards.Sort((rev1, rev2) => rev1.GetSortWeight().CompareTo(rev2.GetSortWeight()));

			var stack = new Stack<BaseChestReward>(rewards);
			GameObject currentRowGameObject = null;

			var restElementsInRows = elementsInRowsCount;

			while (stack.Count != 0)
			{
				var reward = stack.Pop();

				var inner = CreateRewardView(reward, true);
				// A reward without a prefab is skipped and does not use up a single-line slot.
				if (inner == null)
				{
					continue;
				}

				if (restElementsInRows == 0)
				{
					if (currentRowGameObject == null)
					{
						currentRowGameObject = UnityEngine.Object.Instantiate(_rowObjectPrefab);
						currentRowGameObject.transform.SetParent(layout.transform, false);
						currentRowGameObject.SetActive(true);
					}

					inner.transform.SetParent(currentRowGameObject.transform, false);
					// A row holds two views. Clearing the reference makes the next paired reward
					// start a new row, so an odd last reward leaves a row with one view.
					if (currentRowGameObject.transform.childCount >= 2)
					{
						currentRowGameObject = null;
					}

					continue;
				}
					
				inner.transform.SetParent(layout.transform, false);
				restElementsInRows--;
			}
		}
	}
}
