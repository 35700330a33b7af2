/*
 * A carousel of presents offered for purchase, where each preview shows reward slots drawn from a
 * shared pool. When a preview element is restored, it gets a click handler that smoothly scrolls
 * to it, plus a pair of functions that take slots from the pool and give them back. Selecting by
 * data finds a visible item with the same present id and scrolls to it one frame later. The inner
 * worker tells the pool how to read a slot's type and how to rebuild, create and release slots.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.Dialogs.Components.Rewards;
using Sh.UnityUI.Rewards;
using UnityEngine;
using ULogger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI
{
	public class PresentsWithRewardPurchaseCarousel : BaseCarousel<IPresentData, PresentPurchasePreviewWithReward>
	{
		#region Fields

		[SerializeField] private PresentsScroller _scroller;

		/// <summary>
		/// Slots are grouped by reward type; the worker below supplies the type of each slot and
		/// reward.
		/// </summary>
		private readonly RewardSlotsPoolBase<Settings.Reward.Types.Type, Settings.Reward> _slotsPool =
			new RewardSlotsPoolBase<Settings.Reward.Types.Type, Settings.Reward>(new RewardSlotPoolWorker());

		/// <summary>
		/// Every reward slot in this carousel uses a convex background, hides its name and shows no
		/// counter.
		/// </summary>
		private readonly SlotVisualOptions _slotOptions =
			SlotVisualOptions.Default
				.SetBackResource(SlotBackResource.Convex)
				.SetShowNameNeeded(false)
				.OverrideCounterType(SlotCounterType.None);

		#endregion // Fields

		#region Public methods

		public void SetSelectElementHandler(Action<IPresentData> onSelect)
		{
			_scroller.SetSelectElementHandler(onSelect);
		}

		#endregion // Public methods

		protected override void PrepareRestoredElement(CarouselItem<IPresentData> element)
		{
			// The cast assumes restored elements are of the carousel's preview type; any other
			// type throws here.
			var previewWithReward = (PresentPurchasePreviewWithReward)element;
			previewWithReward.SetClickHandler(_scroller.GetOrCreateSmoothScrollToAction(previewWithReward));
			// Slots come from the pool when a reward is shown and are detached and released back
			// to it when the view drops them.
			previewWithReward.SetRewardViewFactory(
				reward => _slotsPool.GetOrCreate(reward, _slotOptions),
				rewardView => _slotsPool.DetachFromParentAndRelease(rewardView)
			);
		}

		public void TrySelectVisibleItemByData(IPresentData data)
		{
			var visibleElements = GetVisibleItems();
			// Items are matched by present id rather than by reference. Items scrolled out of view
			// are not searched, so nothing happens for them.
			var itemToFind = visibleElements.FirstOrDefault(e => e.Data.GetId() == data.GetId());
			if (itemToFind != null)
			{
				StartCoroutine(SelectVisibleItemRoutined(itemToFind));
			}
		}

		private IEnumerator SelectVisibleItemRoutined(PresentPurchasePreviewWithReward element)
		{
			// The scroll waits one frame, and the element or scroller may have been destroyed by
			// then, hence the null checks. Alpha is forced to 1 so the scroller is visible when it
			// moves.
			yield return null;
			if (_scroller != null && element != null)
			{
				_scroller.CanvasGroup.alpha = 1;
				_scroller.GetOrCreateSmoothScrollToAction(element).Invoke();
			}
		}

		#region Inner types

		private class RewardSlotPoolWorker : RewardSlotsPoolBase<Settings.Reward.Types.Type, Settings.Reward>.IWorker
		{
			public Settings.Reward.Types.Type GetSlotType(BaseRewardSlot slot)
			{
				return slot.GetBuilder().GetRewardType();
			}

			public Settings.Reward.Types.Type GetDataType(Settings.Reward data)
			{
				return data.Type;
			}

			public void ReinitSlot(BaseRewardSlot slot, Settings.Reward data, SlotVisualOptions options)
			{
				var builders = RewardSlotGenerator.CreateBuilders(data);
				// A reward that expands to zero or several builders cannot fit one slot, so the
				// slot keeps its old content and only an error is logged.
				if (builders.Count != 1)
				{
					ULogger.Error($"{nameof(PresentsWithRewardPurchaseCarousel)}.{nameof(RewardSlotPoolWorker)}.{nameof(ReinitSlot)}: wrong builders count!");
					return;
				}
				slot.SetOptions(options);
				slot.SetBuilder(builders[0]);
			}

			public BaseRewardSlot CreateSlot(Settings.Reward slotData, SlotVisualOptions options)
			{
				return RewardSlotGenerator.CreateReward(slotData, options);
			}

			public void Release(BaseRewardSlot slot)
			{
				// Released slots are only deactivated, not destroyed.
				slot.gameObject.SetActive(false);
			}
		}

		#endregion
	}
}
