/*
 * Wraps one portal shop category. It keeps the category's configured goods and derives a list
 * holding only the visible shop good entities, which the indexer, the count and the getters all
 * read.
 */
using System.Collections.Generic;
using Sh.Settings;

namespace Sh.UnityUI.Portal
{
	public class PortalShopGoodCategoryWrapper
	{
		private readonly string _categoryName;
		private readonly IList<ShopGood> _originalCategoryGoods;

		private readonly List<IShopGoodEntity> _shopGoodEntities = new List<IShopGoodEntity>();

		public PortalShopGoodCategoryWrapper(Sh.Settings.PortalShop.Types.PortalShopGoodCategory data)
		{
			_categoryName = data.CategoryName;
			_originalCategoryGoods = data.GoodsList;
			Recalculate();
		}

		public IShopGoodEntity this[int key]
		{ 
			get
			{ 
				return _shopGoodEntities[key];
			}
		}

		/// <summary>
		/// Rebuilds the visible list from scratch, creating each entity against the current portal
		/// shop. Call it again whenever visibility may have changed, because the list is not
		/// refreshed otherwise.
		/// </summary>
		public void Recalculate()
		{
			_shopGoodEntities.Clear();
			foreach (ShopGood good in _originalCategoryGoods)
			{
				IShopGoodEntity entity = ShopGoodEntitiesFactory.CreateShopGoodEntity(good, ShopManager.GetShop<Sh.PortalShop>());
				if (!entity.IsVisibleGood())
				{
					continue;
				}
				_shopGoodEntities.Add(entity);
			}
		}

		public bool IsEmpty()
		{
			return _shopGoodEntities.Count == 0;
		}

		public int GetGoodsCount()
		{
			return _shopGoodEntities.Count;
		}

		/// <summary>
		/// Returns the live list, so a later Recalculate changes what any holder of it sees.
		/// </summary>
		public IList<IShopGoodEntity> GetShopGoods()
		{
			return _shopGoodEntities;
		}

		public string GetCategoryName()
		{
			return _categoryName;
		}
	}
}
