/*
 * Tracks the goods the server marks as replaceable, along with one cooldown finish time shared by
 * all of them. When server time reaches that time, UpdateGameTime signals a replace start for each
 * good and asks the shop for new state. ProcessState then pairs old and new goods by position,
 * stores the new list and cooldown, and raises a state change. A replaceable good of the tourney
 * shop can be bought, and is shown, only while the cooldown still has time left.
 */
namespace Sh
{
	using System;
	using System.Collections.Generic;

	public class ReplaceableGoodShopBehaviour : BaseShopBehaviour
	{
		public ReplaceableGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public int GetReplaceableGoodsCount()
		{
			return _replaceableGoods.Count;
		}

		public override void OnRecreateSession()
		{
			_replaceableGoods.Clear();
			_cdFinishTime = 0;
		}

		public override void UpdateGameTime()
		{
			// 0 means no cooldown is running; OnRecreateSession resets to this value.
			var expired = _cdFinishTime > 0 && GameTime.ServerTime >= _cdFinishTime;
			if (!expired)
			{
				return;
			}
			foreach (var shopGood in _replaceableGoods)
			{
				EventsDispatcher.CallReplaceBegin(shopGood);
			}
			//we need update all goods because price of purchase can be change
			Shop.RequestState();
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return !IsReplaceableShopGood(shopGood) || GetReplaceLeftTime(shopGood) > 0;
		}

		public override void PurchaseCompleted(IShopGoodEntity shopGood)
		{
			// do nothing
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return CanPerformPurchase(shopGood);
		}

		public void ProcessState(int cdFinishTime, List<IShopGoodEntity> shopGoods)
		{
			_cdFinishTime = cdFinishTime;
			// Goods are paired by index. Old goods beyond the length of the new list get no
			// replace-complete event.
			for (var i = 0; i < _replaceableGoods.Count; i++)
			{
				if (i >= shopGoods.Count)
				{
					continue;
				}
				EventsDispatcher.CallReplaceComplete(_replaceableGoods[i], shopGoods[i]);
			}
			_replaceableGoods.Clear();
			_replaceableGoods.AddRange(shopGoods);
			EventsDispatcher.CallStateChanged();
		}

		public bool IsReplaceableShopGood(IShopGoodEntity shopGood)
		{
			var isMineShop = shopGood.GetShop() == ShopManager.GetShop<TourneyShop>();
			return isMineShop && DataHelper.Tourney.IsReplaceableGood(shopGood);
		}

		public int GetReplaceLeftTime(IShopGoodEntity shopGood)
		{
			return GetReplaceLeftTime();
		}

		public int GetReplaceLeftTime()
		{
			if (!Game.IsOurNormalLocation())
			{
				return 0;
			}
			// Outside the normal location this returns 0, which makes every replaceable tourney
			// good both unpurchasable and hidden.
			return Math.Max(_cdFinishTime - GameTime.ServerTime, 0);
		}

		private int _cdFinishTime;
		private readonly List<IShopGoodEntity> _replaceableGoods = new List<IShopGoodEntity>();
	}
}
