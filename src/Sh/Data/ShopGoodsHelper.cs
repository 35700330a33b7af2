/*
 * Finds shop goods by id with a binary search over a list sorted by SortGoods. One shared
 * search-key entity is used, and its id is overwritten on each SelectById call.
 */
using System.Collections.Generic;
using Sh.Utils.Log;

namespace Sh.Data
{
	public static class ShopGoodsHelper
	{
		private static readonly FakeShopGoodForSearchById _fakeShopGood = new FakeShopGoodForSearchById();
		private static readonly ShopGoodComparerById _comparerById = new ShopGoodComparerById();

		public static IShopGoodEntity SelectById(List<IShopGoodEntity> sortedGoods, int goodId)
		{
			_fakeShopGood.SetId(goodId);
			// BinarySearch needs the list sorted with this same comparer. A negative index means
			// no good has the id, and null is returned after logging.
			var index = sortedGoods.BinarySearch(_fakeShopGood, _comparerById);

			if (index < 0)
			{
				Logger.Error("ShopGoodsHelper.SelectById wrong shopGoodId: " + goodId);
				return null;
			}

			return sortedGoods[index];
		}

		public static void SortGoods(List<IShopGoodEntity> list)
		{
			list.Sort(_comparerById);
		}

		public static bool HasShopGood(List<IShopGoodEntity> list, IShopGoodEntity shopGoodEntity)
		{
			return list.BinarySearch(shopGoodEntity, _comparerById) >= 0;
		}
	}
}
