/*
 * Keeps a catalogue of every rotated good, sorted by id, and the rotated slots now offered, each
 * with a cooldown finish time. SetAllRotatedGoods must run before SetCurrentGoods, because server
 * entries are resolved by binary search over that catalogue. On each tick, UpdateGameTime flags
 * every slot whose cooldown has run out, raises a rotate-cooldown event for it, and requests new
 * shop state once. The following SetCurrentGoods then refreshes those slots. A rotated good is
 * visible and purchasable only while its cooldown has time left; other goods are not affected.
 */
namespace Sh
{
	using System;
	using System.Collections.Generic;
	using Data;
	using ServerInteraction;
	using Utils.Log;

	public sealed class RotatedGoodShopBehaviour : BaseShopBehaviour
	{
		private readonly List<IShopGoodEntity> _allRotatedGoods = new List<IShopGoodEntity>();
		private readonly ShopGoodComparerById _comparerById = new ShopGoodComparerById();
		private readonly FakeShopGoodForSearchById _fakeShopGood = new FakeShopGoodForSearchById();
		private readonly RotatedGoodsCollection _currentRotatedGoods = new RotatedGoodsCollection();

		public RotatedGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void SetAllRotatedGoods(IEnumerable<IShopGoodEntity> shopGoods)
		{
			_allRotatedGoods.Clear();
			_allRotatedGoods.AddRange(shopGoods);
			_allRotatedGoods.Sort(_comparerById);
		}

		private IShopGoodEntity FindShopGood(int id)
		{
			// One reusable entity serves as the search key; only its id matters to the comparer.
			_fakeShopGood.SetId(id);
			var index = _allRotatedGoods.BinarySearch(_fakeShopGood, _comparerById);
			return index >= 0 ? _allRotatedGoods[index] : null;
		}

		public void SetCurrentGoods(IList<PeriodicGoodCooldownEntry> rotatedGoods)
		{
			if (rotatedGoods == null)
			{
				return;
			}
			// An entry whose id is not in the catalogue is skipped, but i still advances, so later
			// entries keep their slot positions.
			for (var i = 0; i < rotatedGoods.Count; i++)
			{
				var periodicGood = rotatedGoods[i];
				var shopGood = FindShopGood(periodicGood.ShopGoodId);
				if (shopGood == null)
				{
					Logger.Error("Cant find shopGood with id " + periodicGood.ShopGoodId);
					continue;
				}
				// Slots are matched by position. An existing slot is refreshed in place with the
				// new good (and the id lookup re-sorted), and an index past the current count adds a
				// new slot.
				if (_currentRotatedGoods.Count > i)
				{
					var oldRotatedGood = _currentRotatedGoods[i];
					var oldGood = oldRotatedGood.ShopGood;
					oldRotatedGood.Refresh(shopGood, periodicGood.CdFinishTime);
					_currentRotatedGoods.SortById();
					EventsDispatcher.CallRotateComplete(oldGood, shopGood);
				}
				else
				{
					_currentRotatedGoods[shopGood] = periodicGood.CdFinishTime;
					EventsDispatcher.CallRotateComplete(null, shopGood);
				}
			}
		}

		public override void OnRecreateSession()
		{
			_currentRotatedGoods.Clear();
		}

		public int GetCooldown(IShopGoodEntity shopGood)
		{
			int cooldownFinishTime;
			if (!_currentRotatedGoods.TryGetValue(shopGood, out cooldownFinishTime))
			{
				return 0;
			}
			return Math.Max(0, cooldownFinishTime - GameTime.ServerTime);
		}

		public override void UpdateGameTime()
		{
			var changed = false;
			for (var i = 0; i < _currentRotatedGoods.Count; i++)
			{
				var rotatedGood = _currentRotatedGoods[i];
				// The waiting flag stops repeated events and requests for the same slot until
				// SetCurrentGoods refreshes it.
				if (rotatedGood.IsWaitingForRefresh || rotatedGood.CooldownFinishTime - GameTime.ServerTime > 0)
				{
					continue;
				}
				EventsDispatcher.CallRotateCooldown(rotatedGood.ShopGood);
				changed = true;
				rotatedGood.SetWaitingForRefresh();
			}
			// Only one state request is sent per tick, even if several slots expired at once.
			if (changed)
			{
				Shop.RequestState();
			}
		}

		public bool IsRotatedGood(IShopGoodEntity shopGood)
		{
			// Depends on _allRotatedGoods being sorted by id, which SetAllRotatedGoods ensures.
			return _allRotatedGoods.BinarySearch(shopGood, _comparerById) >= 0;
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return IsVisibleShopGood(shopGood);
		}

		public override void PurchaseCompleted(IShopGoodEntity shopGood)
		{
			//do nothing
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return !IsRotatedGood(shopGood) || GetCooldown(shopGood) > 0;
		}
	}
}
