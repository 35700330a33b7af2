/*
 * Holds the full list of merchant goods and the current merchant entry. Those goods can be bought
 * and shown only while a merchant is set and the server time is before its end time. Setting or
 * clearing the merchant raises a state change; replacing the goods list does not.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;

namespace Sh
{
	/// <summary>
	/// Goods of the travelling merchant: on sale while a merchant is present.
	/// </summary>
	public class MerchantGoodShopBehaviour : BaseShopBehaviour
	{
		private readonly List<IShopGoodEntity> _allGoods = new List<IShopGoodEntity>();
		private MerchantEntry _merchant;

		public MerchantGoodShopBehaviour(IShop shop, ShopEventsDispatcher.Mutable eventsDispatcher) : base(shop, eventsDispatcher)
		{
		}

		public List<IShopGoodEntity> GetAllGoods()
		{
			// Returns the same list object that SetAllMerchantGoods refills in place, so holders
			// of it see later changes.
			return _allGoods;
		}

		public void SetAllMerchantGoods(IEnumerable<IShopGoodEntity> shopGoods)
		{
			_allGoods.Clear();
			_allGoods.AddRange(shopGoods);
		}

		public void SetCurrentGoods(MerchantEntry merchant)
		{
			_merchant = merchant;
			EventsDispatcher.CallStateChanged();
		}

		public void Clear()
		{
			_merchant = null;
			EventsDispatcher.CallStateChanged();
		}

		public bool IsActive()
		{
			// IsActive turns false by itself once the server time reaches EndTime, without any
			// call or event.
			return _merchant != null && GameTime.ServerTime < _merchant.EndTime;
		}

		public override void OnRecreateSession()
		{
			// Unlike Clear, this raises no state change.
			_merchant = null;
		}

		public override bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			return IsActive();
		}

		public override bool IsVisibleShopGood(IShopGoodEntity shopGood)
		{
			return IsActive();
		}
	}
}
