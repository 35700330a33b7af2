/*
 * Holds one global shop message and a collection of shop goods, both read from the reader passed
 * to SetDataReader, and Clear resets both. GetShopWrapper walks the category settings and resolves
 * each category's goods against a goods list the caller supplies. Categories that share a name are
 * merged into one wrapper.
 */
using System.Collections.Generic;
using System.Linq;
using Google.ProtocolBuffers;
using Sh.Settings;
using Sh.Shop;

namespace Sh.Data
{
	/// <summary>
	/// Сервисный класс для получения доступа к данным магазина.
	/// </summary>
	public class DataHelperGlobalShopCoop : IDataHelperGlobalShop, IDataHelperElement
	{
		private readonly IMessageWrapper<GlobalShop> _coopShop;
		private readonly IMessagesDictionary<ShopGood> _coopShopGoods;

		public DataHelperGlobalShopCoop()
		{
			_coopShop = MessagesReaderFactory.CreateForMessage(GlobalShop.DefaultInstance, 1082u);
			_coopShopGoods = MessagesReaderFactory.CreateForRepeatedWithId(ShopGood.DefaultInstance, 1090u);
		}

		public void SetDataReader(LazyCodedInputStreamReader reader)
		{
			_coopShop.SetDataReader(reader);
			_coopShopGoods.SetDataReader(reader);
		}

		public void Clear()
		{
			_coopShop.Clear();
			_coopShopGoods.Clear();
		}

		public int GetShopId()
		{
			return _coopShop.GetMessage().ShopId;
		}

		public IEnumerable<Restriction> GetThroneRoomRestrictions()
		{
			// Flattens all restriction groups and keeps only room-grade restrictions. The query is
			// lazy, so it is evaluated again on each enumeration.
			return _coopShop.GetMessage().GroupsByRestrictionList
				.SelectMany(e => e.RestrictionsList)
				.Where(e => e.Type == Restriction.Types.Type.ROOM_EXISTING_GRADE);
		}

		public AdditionalShopWrapper GetShopWrapper(IList<GoodsCategory> categoriesData, List<IShopGoodEntity> allSortedGoods)
		{
			var additionalShopCategoryWrappers = new List<AdditionalShopCategoryWrapper>();
			foreach (var categoryData in categoriesData)
			{
				var goods = GetShopGoods(categoryData, allSortedGoods).ToList();
				// Despite its name, found stays true only when no wrapper with this category name
				// exists yet, and then a new wrapper is added below. For example, categories named
				// A, B, A yield two wrappers, with the second A's goods appended to the first A.
				var found = true;
				foreach (var wrapper in additionalShopCategoryWrappers)
				{
					if (wrapper.GetCategoryName() == categoryData.CategoryName)
					{
						wrapper.AddShopGoods(goods);
						found = false;
						break;
					}
				}
				if (found)
				{
					additionalShopCategoryWrappers.Add(new AdditionalShopCategoryWrapper(categoryData.CategoryName, goods));
				}
			}
			return new AdditionalShopWrapper(additionalShopCategoryWrappers);
		}

		private IEnumerable<IShopGoodEntity> GetShopGoods(GoodsCategory categoryData, List<IShopGoodEntity> allSortedGoods)
		{
			// Only simple and rotated categories produce goods, and any other type yields an empty
			// cached collection. For rotated categories, the ids of every slot are concatenated in
			// slot order.
			switch (categoryData.Type)
			{
				case GoodsCategory.Types.Type.SIMPLE:
					var simpleCategory = categoryData.GetExtension(SimpleCategories.Ext);
					return simpleCategory.ShopGoodIdsList.Select(id => ShopGoodsHelper.SelectById(allSortedGoods, id));

				case GoodsCategory.Types.Type.ROTATED_WITH_SAME_TIME:
					var rotatedCategory = categoryData.GetExtension(RotatedWithCommonTimeCategory.Ext);
					return rotatedCategory.SlotsList
						.SelectMany(slot => slot.ShopGoodIdsList.Select(id => ShopGoodsHelper.SelectById(allSortedGoods, id)));

				default:
					return ReadOnlyCollectionsCache.Get<IShopGoodEntity>();
			}
		}

		public GlobalShop GetShop()
		{
			return _coopShop.GetMessage();
		}

		public IEnumerable<ShopGood> GetShopGoods()
		{
			return _coopShopGoods.GetValues();
		}
	}
}
