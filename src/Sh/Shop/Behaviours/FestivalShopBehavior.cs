using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;

namespace Sh
{
	/// <summary>
	/// Goods of a festival shop: the server state names the simple, exclusive, rotated and ad
	/// chest goods on sale now; the other goods of the festival are hidden.
	/// </summary>
	public class FestivalShopBehavior : SelectedGoodsShopBehaviour
	{
		public FestivalShopBehavior(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		/// <summary>
		/// An exclusive good is on sale only if it belongs to the current group.
		/// </summary>
		public void SetCurrentGoods(FestivalShopContentState state, List<IShopGoodEntity> groupExclusiveGoods)
		{
			var groupExclusiveIds = new HashSet<int>(groupExclusiveGoods.Where(good => good != null).Select(good => good.GetId().AsInt()));
			var ids = new List<int>(state.SimpleShopGoodIdsList);
			ids.AddRange(state.ExclusiveShopGoodIdsList.Where(groupExclusiveIds.Contains));
			ids.AddRange(state.PeriodicGoodsList.Select(entry => entry.ShopGoodId));
			ids.AddRange(state.AdsChestsList.Select(entry => entry.ShopGoodId));
			Shop.RotatedGoods.SetCurrentGoods(state.PeriodicGoodsList);
			SetCurrentGoodIds(ids);
		}
	}
}
