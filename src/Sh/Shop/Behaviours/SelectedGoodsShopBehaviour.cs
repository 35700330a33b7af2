using System.Collections.Generic;

namespace Sh
{
	/// <summary>
	/// Of all goods it knows, shows only those the current state selects; goods it does not know
	/// are left to the other behaviours.
	/// </summary>
	public abstract class SelectedGoodsShopBehaviour : BaseShopBehaviour
	{
		private readonly HashSet<int> _allGoodIds = new HashSet<int>();
		private readonly HashSet<int> _currentGoodIds = new HashSet<int>();

		protected SelectedGoodsShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void SetAllGoods(IEnumerable<IShopGoodEntity> shopGoods)
		{
			_allGoodIds.Clear();
			foreach (var shopGood in shopGoods)
			{
				if (shopGood != null)
				{
					_allGoodIds.Add(shopGood.GetId().AsInt());
				}
			}
		}

		protected void SetCurrentGoodIds(IEnumerable<int> ids)
		{
			_currentGoodIds.Clear();
			_currentGoodIds.UnionWith(ids);
			EventsDispatcher.CallStateChanged();
		}

		public override void OnRecreateSession()
		{
			_currentGoodIds.Clear();
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return IsVisibleShopGood(shopGood);
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			var id = shopGood.GetId().AsInt();
			return !_allGoodIds.Contains(id) || _currentGoodIds.Contains(id);
		}
	}

	/// <summary>
	/// Simple goods of a global shop: the current group's goods are on sale.
	/// </summary>
	public class GlobalGoodShopBehaviour : SelectedGoodsShopBehaviour
	{
		public GlobalGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public void SetCurrentGoods(IEnumerable<IShopGoodEntity> shopGoods)
		{
			var ids = new List<int>();
			foreach (var shopGood in shopGoods)
			{
				if (shopGood != null)
				{
					ids.Add(shopGood.GetId().AsInt());
				}
			}
			SetCurrentGoodIds(ids);
		}
	}
}
