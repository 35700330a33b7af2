/*
 * Places fragment reward slots in a centred grid of up to six columns, then reveals them one at a
 * time, each waiting for the previous slot's OnShowNext event.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.Chests;
using Sh.UnityUI.Dialogs.Components;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Rewards.Animations
{
	public class CoopReceiveFragmentsAnimation : BaseRewardAnimation
	{
		private const int COLUMN_COUNT = 6;

		private const float SELL_WIDTH = 232f;

		private const float SELL_HEIGHT = 246f;

		private int _currentIndex;

		private List<IOpenChestRewardSlotBehaviour> _elements = new List<IOpenChestRewardSlotBehaviour>();

		public override void PrepareRewards(IList<Reward> rewards)
		{
			// Rounds up: 14 rewards give 2 full rows plus 1, so 3 rows.
			int rowCount = rewards.Count / 6 + ((rewards.Count % 6 > 0) ? 1 : 0);
			for (int row = 0; row < rowCount; row++)
			{
				// The last row holds the remainder, so 14 rewards leave 2 slots in the third row.
				int columnsInRow = ((row == rowCount - 1 && rewards.Count % 6 > 0) ? (rewards.Count % 6) : 6);
				for (int column = 0; column < columnsInRow; column++)
				{
					if (rewards.Count <= row * 6 + column)
					{
						continue;
					}
					// Centres each row and the whole grid. Six columns give x from -2.5 to 2.5 and
					// two give -0.5 and 0.5; three rows give y of 1, 0 and -1 from top to bottom.
					float x = column - (columnsInRow - 1) / 2f;
					float y = 0f - (row - (rowCount - 1) / 2f);
					BaseRewardSlot rewardSlot = RewardSlotGenerator.CreateReward(rewards[row * 6 + column], SlotVisualOptions.Default.OverrideCounterType(Sh.UnityUI.Dialogs.Components.Rewards.SlotCounterType.TopLeftWhite));
					if (rewardSlot == null)
					{
						// A reward with no slot ends the whole layout: slots already placed stay,
						// and later rewards are skipped.
						return;
					}
					DefaultOpenChestRewardSlotBehaviour slotBehaviour = new DefaultOpenChestRewardSlotBehaviour(rewardSlot, 1);
					OpenChestRewardSlot openChestRewardSlot = UnityEngine.Object.Instantiate(Main.Instance.ChestResourcesManager.GetChestRewardSlotPrefab(), _rootObject.RewardsContainer, worldPositionStays: false);
					openChestRewardSlot.Init(slotBehaviour, "cardClan");
					slotBehaviour.OpenChestRewardSlot.DropState();
					// Grid units are scaled by the cell size of 232 by 246.
					openChestRewardSlot.transform.localPosition = new Vector3(x * 232f, y * 246f);
					_elements.Add(slotBehaviour);
				}
			}
		}

		protected override void LaunchAnimation()
		{
			_currentIndex = 0;
			ShowNextElement();
		}

		private void ShowNextElement()
		{
			if (_currentIndex < _elements.Count)
			{
				// The handler is subscribed before the slot is activated, and only the current
				// slot is listened to.
				_elements[_currentIndex].OnShowNext += OnShowNextTriggered;
				_elements[_currentIndex].OpenChestRewardSlot.gameObject.SetActive(value: true);
			}
		}

		private void OnShowNextTriggered(IOpenChestRewardSlotBehaviour behaviour)
		{
			// Unsubscribing first stops a repeated event from advancing twice; after the last
			// slot, ShowNextElement does nothing.
			_elements[_currentIndex].OnShowNext -= OnShowNextTriggered;
			_currentIndex++;
			ShowNextElement();
		}
	}
}
