/*
 * A shop whose id is the current merchant's id. Enable sets the id; Disable clears both the id and
 * the merchant entry. With no id the shop is locked for sale. Its goods are the merchant
 * behaviour's list, and its simple purchases use the shared MerchantPurchaseStrategy instance.
 */
using System.Collections.Generic;

namespace Sh
{
	/// <summary>
	/// Shop of the travelling merchant; enabled while a merchant stands at the location.
	/// </summary>
	public class MerchantShop : BaseShop
	{
		private int? _merchantId;

		public MerchantShop()
		{
			MerchantGoods = new MerchantGoodShopBehaviour(this, MutableEvents);
			// The behaviour is registered through AddBehaviour and is also kept in MerchantGoods
			// for direct use.
			AddBehaviour(MerchantGoods);
		}

		public MerchantGoodShopBehaviour MerchantGoods { get; private set; }

		public override int? GetShopId()
		{
			return _merchantId;
		}

		public void Enable(int merchantId)
		{
			_merchantId = merchantId;
		}

		public void Disable()
		{
			_merchantId = null;
			// Clear raises a state change, and by then the id is already null.
			MerchantGoods.Clear();
		}

		public override bool LockedForSale()
		{
			return !_merchantId.HasValue;
		}

		public override List<IShopGoodEntity> GetShopGoods()
		{
			return MerchantGoods.GetAllGoods();
		}

		public override IPurchaseStrategy CreateSimpleStrategy()
		{
			return MerchantPurchaseStrategy.Instance;
		}
	}
}
