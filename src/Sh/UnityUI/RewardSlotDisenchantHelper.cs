/*
 * Lets reward slots wait for one stored item's disenchant to finish. Each helper subscribes to a
 * shared static event, and DisenchantComplete raises that event with a static flag set for the
 * duration of the call. The first helper whose item matches and that has a callback builds the
 * replacement slot, clears the flag so later helpers ignore the same dispatch, and passes the slot
 * to its callback. A matching helper unsubscribes itself; the others stay subscribed, and
 * reachable through the static event, until Dispose.
 */
using Sh.Storage;

namespace Sh.UnityUI
{
	public class RewardSlotDisenchantHelper
	{
		private static bool _shouldReactOnDisenchantComplete;

		public delegate void DisenchantCompleteDelegate(BaseRewardSlot newRewardSlot);

		private readonly StoredItem _storedItem;

		private DisenchantCompleteDelegate _disenchantCompleteDelegate;

		public RewardSlotDisenchantHelper(StoredItem storedItem, DisenchantCompleteDelegate disenchantCompleteDelegate)
		{
			_storedItem = storedItem;
			_disenchantCompleteDelegate = disenchantCompleteDelegate;
			OnDisenchantCompleteEvent += OnDisenchantComplete;
		}

		static event System.Action<IDisenchantableItem> OnDisenchantCompleteEvent;

		private void OnDisenchantComplete(IDisenchantableItem disenchantItem)
		{
			if (_shouldReactOnDisenchantComplete == false)
			{
				return;
			}
			if (disenchantItem.IsSameItem(_storedItem) == false)
			{
				return;
			}

			// Unsubscribes on a match even when no slot is created or no callback is set, so each
			// helper reacts to at most one completion.
			OnDisenchantCompleteEvent -= OnDisenchantComplete;

			var newRewardSlot = disenchantItem.CreateFirstDisenchantRewardSlot();
			if (newRewardSlot == null)
			{
				return;
			}

			if (_disenchantCompleteDelegate != null)
			{
				_shouldReactOnDisenchantComplete = false;
				_disenchantCompleteDelegate(newRewardSlot);
			}
		}

		public void Dispose()
		{
			OnDisenchantCompleteEvent -= OnDisenchantComplete;
			_disenchantCompleteDelegate = null;
		}

		public static void DisenchantComplete(IDisenchantableItem item)
		{
			if (OnDisenchantCompleteEvent != null)
			{
				_shouldReactOnDisenchantComplete = true;
				OnDisenchantCompleteEvent(item);
				_shouldReactOnDisenchantComplete = false;
			}
		}
	}
}
