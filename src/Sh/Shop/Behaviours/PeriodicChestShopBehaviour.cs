/*
 * Keeps, per periodic chest id, the server time at which that chest's cooldown ends, and derives
 * the time left from GameTime.ServerTime. Init loads the server's list and notifies every periodic
 * chest of the shop. UpdateCooldown restarts the cooldown after a claim. UpdateGameTime, called as
 * time passes, drops entries that have ended and raises a cooldown-ended event for each of them. A
 * chest with no entry counts as ready.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh
{
	/// <summary>
	/// Free chests that can be claimed once per period: keeps each chest's cooldown end time.
	/// </summary>
	public class PeriodicChestShopBehaviour : BaseShopBehaviour
	{
		private readonly Dictionary<int, int> _cooldownFinishTimes = new Dictionary<int, int>();

		public PeriodicChestShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void Init(IList<PeriodicGoodCooldownEntry> cooldowns)
		{
			_cooldownFinishTimes.Clear();
			foreach (var entry in cooldowns)
			{
				_cooldownFinishTimes[entry.ShopGoodId] = entry.CdFinishTime;
			}
			// Every periodic chest of the shop is notified, not only the ones in the list, so a
			// chest whose cooldown is no longer in the list refreshes as well.
			foreach (var shopGood in GetPeriodicChests())
			{
				EventsDispatcher.CallCooldownChanged(shopGood);
			}
		}

		public int GetCooldown(IShopGoodEntity shopGood)
		{
			int finishTime;
			if (!_cooldownFinishTimes.TryGetValue(shopGood.GetId().AsInt(), out finishTime))
			{
				return 0;
			}
			// Clamped at zero: with finish 100 and now 130 this gives 0; with now 70 it gives 30.
			return Math.Max(0, finishTime - GameTime.ServerTime);
		}

		/// <summary>
		/// Starts a new period from now, after the chest was claimed.
		/// </summary>
		public void UpdateCooldown(IShopGoodEntity shopGood)
		{
			var periodicChest = shopGood as PeriodicChestGoodEntity;
			if (periodicChest == null)
			{
				return;
			}
			// The new finish time is now plus the chest's period: now 1000 and period 3600 give
			// 4600.
			_cooldownFinishTimes[shopGood.GetId().AsInt()] = GameTime.ServerTime + periodicChest.GetPeriod();
			EventsDispatcher.CallCooldownChanged(shopGood);
		}

		public int GetAvailablePeriodicChestsCount()
		{
			// Counts the chests that are visible and have no time left, including chests with no
			// entry at all.
			return GetPeriodicChests().Count(chest => chest.IsVisibleGood() && GetCooldown(chest) <= 0);
		}

		public override void OnRecreateSession()
		{
			_cooldownFinishTimes.Clear();
		}

		/// <summary>
		/// A cooldown that has run out is reported once and then forgotten.
		/// </summary>
		public override void UpdateGameTime()
		{
			if (_cooldownFinishTimes.Count == 0)
			{
				return;
			}
			// The ended ids are copied into a list before anything is removed, because a
			// Dictionary cannot be changed while it is being enumerated.
			var ended = _cooldownFinishTimes.Where(pair => pair.Value <= GameTime.ServerTime).Select(pair => pair.Key).ToList();
			if (ended.Count == 0)
			{
				return;
			}
			foreach (var id in ended)
			{
				_cooldownFinishTimes.Remove(id);
			}
			// Only chests still among the shop's goods get the event; ids that match no such chest
			// are removed silently.
			foreach (var shopGood in GetPeriodicChests().Where(chest => ended.Contains(chest.GetId().AsInt())))
			{
				EventsDispatcher.CallCooldownEnded(shopGood);
			}
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			// Only periodic chests are gated; every other good passes.
			return !(shopGood is PeriodicChestGoodEntity) || GetCooldown(shopGood) <= 0;
		}

		private IEnumerable<IShopGoodEntity> GetPeriodicChests()
		{
			return Shop.GetShopGoods().Where(shopGood => shopGood is PeriodicChestGoodEntity);
		}
	}
}
