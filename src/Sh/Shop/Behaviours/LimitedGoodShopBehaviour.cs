/*
 * Tracks how many purchases are left for each limited good and blocks and hides a good once its
 * count reaches zero. Init rebuilds the map from the global and player counts, merging them by
 * keeping the smaller one, and raises a state change. PurchaseCompleted lowers the count locally
 * and raises a limit change. A good with no entry has no limit: it can always be bought and is
 * always visible.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
	/// <summary>
	/// Goods sold a limited number of times. The server sends what is left, for all players and
	/// for this player; the smaller number counts.
	/// </summary>
	public class LimitedGoodShopBehaviour : BaseShopBehaviour
	{
		private readonly Dictionary<int, int> _countsLeft = new Dictionary<int, int>();

		public LimitedGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void Init(IList<ShopGoodCountEntry> globalCounts, IList<ShopGoodCountEntry> playerCounts)
		{
			_countsLeft.Clear();
			AddCounts(globalCounts);
			AddCounts(playerCounts);
			EventsDispatcher.CallStateChanged();
		}

		private void AddCounts(IList<ShopGoodCountEntry> counts)
		{
			foreach (var entry in counts)
			{
				int count;
				// Keeps the smaller of the stored and incoming count: global 5 and then player 2
				// gives 2; global 1 and then player 3 keeps 1. An id seen for the first time takes
				// its count as it is.
				_countsLeft[entry.GoodId] = _countsLeft.TryGetValue(entry.GoodId, out count) && count < entry.Count ? count : entry.Count;
			}
		}

		public bool HasLimit(IShopGoodEntity shopGood)
		{
			return _countsLeft.ContainsKey(shopGood.GetId().AsInt());
		}

		public override void OnRecreateSession()
		{
			_countsLeft.Clear();
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			int count;
			// A good with no entry is unlimited and passes.
			return !_countsLeft.TryGetValue(shopGood.GetId().AsInt(), out count) || count > 0;
		}

		public override void PurchaseCompleted(IShopGoodEntity shopGood)
		{
			var id = shopGood.GetId().AsInt();
			int count;
			if (!_countsLeft.TryGetValue(id, out count))
			{
				return;
			}
			// The count never goes below zero, even on extra completions. Goods without a limit
			// return above without raising an event.
			_countsLeft[id] = count > 0 ? count - 1 : 0;
			EventsDispatcher.CallLimitChanged(shopGood);
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return CanPerformPurchase(shopGood);
		}
	}
}
