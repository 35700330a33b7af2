/*
 * Supports searching shop goods in id order. A comparer orders entities by integer id, and a
 * minimal entity carries only an id so it can serve as the search key. Every other member of that
 * entity does nothing or returns false, zero, null or a default value.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Portal;

namespace Sh.Data
{
	public class ShopGoodComparerById : System.Collections.Generic.IComparer<IShopGoodEntity>
	{
		/// <summary>
		/// Orders by the difference of the integer ids, so a smaller id sorts first; when either
		/// side is null the result is -1.
		/// </summary>
		public int Compare(IShopGoodEntity x, IShopGoodEntity y)
		{
			if (x != null && y != null)
			{
				return x.GetId().AsInt() - y.GetId().AsInt();
			}
			return -1;
		}
	}

	public class FakeShopGoodForSearchById : IShopGoodEntity
	{
		/// <summary>
		/// Starts at id 0 until SetId replaces it; SetId creates a new id object each time rather
		/// than changing the old one.
		/// </summary>
		private ShopGoodId _shopGoodId = new DefaultShopGoodId(0);

		public void SetId(int id)
		{
			_shopGoodId = new DefaultShopGoodId(id);
		}

		public ShopGoodId GetId()
		{
			return _shopGoodId;
		}

		public IShop GetShop()
		{
			return null;
		}

		public void TryPurchase()
		{
		}

		public IPurchaseInfoDialog TryPurchaseWithResult()
		{
			return null;
		}

		public bool HasInfoButton()
		{
			return false;
		}

		public bool HasOwnInfoButtonHandler()
		{
			return false;
		}

		public void HandleInfoButton()
		{
		}

		public CategoryType GetCategory()
		{
			return default(CategoryType);
		}

		public bool IsInCategory(CategoryType categoryType)
		{
			return false;
		}

		public ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.Unknown;
		}

		public string GetTutorialShopGoodObjectName()
		{
			return null;
		}

		public bool HasMarkAsNewSeconds()
		{
			return false;
		}

		public int GetMarkAsNewSeconds()
		{
			return 0;
		}

		public ResourcesCollection GetPrice()
		{
			return null;
		}

		public RealPurchase GetRealPurchase()
		{
			return null;
		}

		public int GetCount()
		{
			return 0;
		}

		public bool IsVisibleGood()
		{
			return false;
		}

		public bool CanBuy()
		{
			return false;
		}

		public bool PurchaseExpired()
		{
			return false;
		}

		public bool IsBestChoice()
		{
			return false;
		}

		public bool IsNewGood()
		{
			return false;
		}

		public int GetGroupId()
		{
			return 0;
		}

		public Rarity? GetFakeRarity()
		{
			return null;
		}

		public bool ContainsResources(ResourceType resourceType)
		{
			return false;
		}

		public bool PriceContainsOnlyDiamonds()
		{
			return false;
		}

		public bool CheckForHasEnoughResourcesAndShowDialog(Action onSuccess)
		{
			return false;
		}

		public bool CheckForHasEnoughResourcesAndShowDialogIfDiamonds(Action onSuccess)
		{
			return false;
		}

		public void PreparePortalPriceView(PortalShopGoodPriceView priceView)
		{
		}

		public bool LockedForSale()
		{
			return false;
		}

		public string GetLocalizedDiscount()
		{
			return null;
		}
	}
}
