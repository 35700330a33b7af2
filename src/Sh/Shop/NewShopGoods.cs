using System.Collections.Generic;
using System.Linq;
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// Which goods of the normal shop are marked "new": a good with mark-as-new seconds is new for
	/// that long after it was first seen on sale, until it is shown in the shop or bought; goods
	/// added while playing are new until then too. What was shown is kept per account.
	/// </summary>
	public class NewShopGoods
	{
		private const string ShownKeyPrefix = "ShopGoodShown.";
		private const string FirstSeenKeyPrefix = "ShopGoodFirstSeen.";

		private readonly HashSet<IShopGoodEntity> _addedGoods = new HashSet<IShopGoodEntity>();

		public void Clear()
		{
			_addedGoods.Clear();
		}

		/// <summary>
		/// Starts the time of the goods on sale at this location.
		/// </summary>
		public void InitWithLocation(BaseLocation location)
		{
			if (location == null)
			{
				return;
			}
			foreach (var shopGood in ShopManager.GetShop<NormalShop>().GetShopGoods())
			{
				IsNewGood(shopGood);
			}
		}

		public bool IsNewGood(IShopGoodEntity shopGood)
		{
			if (shopGood == null)
			{
				return false;
			}
			if (_addedGoods.Contains(shopGood))
			{
				return true;
			}
			if (!shopGood.HasMarkAsNewSeconds() || !shopGood.IsVisibleGood())
			{
				return false;
			}
			var id = shopGood.GetId().AsInt();
			if (SharedData.AccountDependent.LoadBool(ShownKeyPrefix + id, false))
			{
				return false;
			}
			var firstSeen = SharedData.AccountDependent.LoadInt(FirstSeenKeyPrefix + id, 0);
			if (firstSeen == 0)
			{
				firstSeen = GameTime.ServerTime;
				SharedData.AccountDependent.SaveInt(FirstSeenKeyPrefix + id, firstSeen);
			}
			return GameTime.ServerTime < firstSeen + shopGood.GetMarkAsNewSeconds();
		}

		public int CountInCategory(CategoryType category)
		{
			var goods = ShopManager.GetShop<NormalShop>().GetShopGoods().Concat(_addedGoods).Distinct();
			return goods.Count(shopGood => shopGood.IsInCategory(category) && IsNewGood(shopGood));
		}

		public void ShopGoodShowed(IShopGoodEntity shopGood)
		{
			MarkSeen(shopGood);
		}

		public void Purchased(IShopGoodEntity shopGood)
		{
			MarkSeen(shopGood);
		}

		public void Add(IShopGoodEntity shopGood)
		{
			_addedGoods.Add(shopGood);
		}

		public void Remove(IShopGoodEntity shopGood)
		{
			_addedGoods.Remove(shopGood);
		}

		private void MarkSeen(IShopGoodEntity shopGood)
		{
			if (shopGood == null)
			{
				return;
			}
			_addedGoods.Remove(shopGood);
			if (shopGood.HasMarkAsNewSeconds())
			{
				SharedData.AccountDependent.SaveBool(ShownKeyPrefix + shopGood.GetId().AsInt(), true);
			}
		}
	}
}
