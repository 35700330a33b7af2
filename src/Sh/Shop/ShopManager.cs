using System;
using System.Collections.Generic;
using Sh.Data;
using Sh.Offers;
using Sh.Shop;
using Sh.Shop.Shops;

namespace Sh
{
	/// <summary>
	/// Holds the shops: one of each fixed kind for the whole run, and the festival and global shops
	/// of the session. Tracks store (real money) prices and the one store purchase that may be in
	/// progress; the store reports both back.
	/// </summary>
	public class ShopManager : ITimeDependentBehaviour
	{
		private static readonly Dictionary<Type, BaseShop> Shops = new Dictionary<Type, BaseShop>();
		private static IBuyable _diamondPurchase;

		public static readonly NewShopGoods NewGoods = new NewShopGoods();
		public static readonly DiamondPrices DiamondPrices = new DiamondPrices();

		/// <summary>
		/// Raised when prices arrive from the store and when a store purchase starts or ends.
		/// </summary>
		public static event Action RefreshDiamonds;

		public static event Action<IShopGoodEntity> OnShopGoodPurchaseComplete;

		public static bool DiamondPurchaseInProgress { get; private set; }

		private readonly Dictionary<int, FestivalShop> _festivalShops = new Dictionary<int, FestivalShop>();
		private readonly Dictionary<int, GlobalShop> _globalShops = new Dictionary<int, GlobalShop>();

		/// <summary>
		/// The fixed shops outlive sessions, so a new session clears their state.
		/// </summary>
		public ShopManager()
		{
			foreach (var shop in Shops.Values)
			{
				shop.OnRecreateSession();
			}
			NewGoods.Clear();
		}

		public static T GetShop<T>() where T : BaseShop, new()
		{
			BaseShop shop;
			if (!Shops.TryGetValue(typeof(T), out shop))
			{
				shop = new T();
				Shops[typeof(T)] = shop;
			}
			return (T)shop;
		}

		public static bool IsDiamondPricesSet()
		{
			return !DiamondPrices.Empty;
		}

		/// <summary>
		/// The store's answer to the product info request.
		/// </summary>
		public static void SetDiamondPrices(IEnumerable<ProductsDidFinishedInfo> products)
		{
			DiamondPrices.SetPrices(products);
			CallRefreshDiamonds();
		}

		public static void ShopGoodPurchaseComplete(IShopGoodEntity shopGood)
		{
			if (OnShopGoodPurchaseComplete != null)
			{
				OnShopGoodPurchaseComplete(shopGood);
			}
		}

		public static void DiamondPurchaseStarted(IBuyable buyable)
		{
			_diamondPurchase = buyable;
			DiamondPurchaseInProgress = true;
			CallRefreshDiamonds();
		}

		/// <summary>
		/// Ends the store purchase in progress; a paid one is completed on its good.
		/// </summary>
		public static void DiamondPurchaseCompleted(bool success)
		{
			var buyable = _diamondPurchase;
			_diamondPurchase = null;
			DiamondPurchaseInProgress = false;
			if (success && buyable != null)
			{
				buyable.CompletePurchase();
			}
			CallRefreshDiamonds();
		}

		private static void CallRefreshDiamonds()
		{
			if (RefreshDiamonds != null)
			{
				RefreshDiamonds();
			}
		}

		/// <summary>
		/// Null when there are no shop data. With requestState the shop asks the server for its state.
		/// </summary>
		public IGlobalShop GetGlobalShop(IDataHelperGlobalShop shopData, bool requestState)
		{
			if (shopData == null)
			{
				return null;
			}
			GlobalShop shop;
			if (!_globalShops.TryGetValue(shopData.GetShopId(), out shop))
			{
				shop = new GlobalShop(shopData);
				_globalShops[shopData.GetShopId()] = shop;
			}
			if (requestState)
			{
				shop.RequestState();
			}
			return shop;
		}

		public IFestivalShop GetOrCreateFestivalShop(int shopId)
		{
			FestivalShop shop;
			if (!_festivalShops.TryGetValue(shopId, out shop))
			{
				shop = new FestivalShop(shopId);
				_festivalShops[shopId] = shop;
			}
			return shop;
		}

		public void UpdateGameTime()
		{
			foreach (var shop in Shops.Values)
			{
				shop.UpdateGameTime();
			}
			foreach (var shop in _festivalShops.Values)
			{
				shop.UpdateGameTime();
			}
			foreach (var shop in _globalShops.Values)
			{
				shop.UpdateGameTime();
			}
		}

		public TimeDependentType GetTimeDependentType()
		{
			return TimeDependentType.SessionBehaviour;
		}

		public int GetTimeDependentId()
		{
			return TimeDependentId.ShopManager;
		}

		public void Dispose()
		{
			foreach (var shop in _globalShops.Values)
			{
				shop.Dispose();
			}
			_globalShops.Clear();
			_festivalShops.Clear();
			_diamondPurchase = null;
			DiamondPurchaseInProgress = false;
		}
	}
}
