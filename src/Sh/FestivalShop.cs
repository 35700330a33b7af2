/*
 * Builds the full catalogue of festival goods once, at construction. For each group in the shop's
 * settings it also builds category wrappers, an optional banner and an exclusive-goods list, all
 * keyed by the shop and group id. SetState applies server state: it picks the current group,
 * stores the end time and the sale lock, and passes goods state to the limited, festival and
 * rotated behaviours. Until a valid state arrives, the group-based getters return null or an empty
 * list. A real-money purchase is first reserved on the server and then handed to MRGSWrapper.Buy,
 * and the reservation is cleared after any reply. FestivalShopAndGroupKey gives the dictionaries
 * equality on the id pair.
 */
namespace Sh
{
	using System;
	using System.Collections.Generic;
	using System.Linq;
	using Data;
	using Festivals;
	using JetBrains.Annotations;
	using Restrictions;
	using ServerInteraction;
	using ServerInteraction.Commands;
	using Settings;
	using Shop;
	using Shop.ShopGoods;
	using UnityEngine;
	using UnityUI;
	using UnityUI.GuiSystem;
	using UnityUI.Offer;
	using Utils.Log;
	using Logger = Utils.Log.Logger;

	public class FestivalShop : BaseShop, IFestivalShop
	{
		/// <summary>
		/// Every festival good, created once and sorted. The per-group lists resolve their ids
		/// against this list with SelectById.
		/// </summary>
		private readonly List<IShopGoodEntity> _allGoods;
		/// <summary>
		/// Rotated goods from every category of every group, added without removing repeats, so a
		/// good listed in several categories appears more than once.
		/// </summary>
		private readonly List<IShopGoodEntity> _allRotatedGoods;
		/// <summary>
		/// Exclusive goods per group. SetState accepts a group id only if its key is present here.
		/// </summary>
		private readonly Dictionary<FestivalShopAndGroupKey, List<IShopGoodEntity>> _allExclusiveGoods;
		private readonly Dictionary<FestivalShopAndGroupKey, BannerData> _allBanners;
		private readonly Dictionary<FestivalShopAndGroupKey, AdditionalShopWrapper> _allGroups;

		private FestivalShopAndGroupKey _currentKey;
		private FestivalShopVisual _currentVisualSettings;
		private Settings.FestivalShop _currentShopSettings;
		private bool _lockedForSale;
		/// <summary>
		/// Holds the good and price between the reserve request and the server's reply. While it is
		/// non-null, ProcessRealPurchaseGood refuses another purchase.
		/// </summary>
		private IShopGoodEntity _reservedShopGood;
		private RealPurchase _reservedRealPurchase;
		private int _endTime;
		/// <summary>
		/// Created on first use and cached, so CreateAutoClickerStrategy returns this same object.
		/// </summary>
		private IPurchaseStrategy _simpleStrategy;

		public FestivalShop(int id)
		{
			Id = id;
			OnChanged = new LockableVoidEvent();
			_allGoods = new List<IShopGoodEntity>();
			_allBanners = new Dictionary<FestivalShopAndGroupKey, BannerData>();
			_allGroups = new Dictionary<FestivalShopAndGroupKey, AdditionalShopWrapper>();
			_allExclusiveGoods = new Dictionary<FestivalShopAndGroupKey, List<IShopGoodEntity>>();
			_allRotatedGoods = new List<IShopGoodEntity>();
			// Runs after Id is assigned, because the settings are fetched by Id.
			InitShopGoods();
		}

		public LockableVoidEvent OnChanged { get; private set; }

		public bool IsWaitForUpdate { get; private set; }

		[CanBeNull]
		public AdditionalShopWrapper GetShopWrapper()
		{
			// Null before any accepted SetState, because _currentKey is still unset.
			return _currentKey != null && _allGroups.ContainsKey(_currentKey) ? _allGroups[_currentKey] : null;
		}

		public override int? GetShopId()
		{
			return Id;
		}

		private void InitShopGoods()
		{
			_currentShopSettings = DataHelper.Festivals.GetShopById(Id);
			_currentVisualSettings = _currentShopSettings.VisualSettings;

			foreach (var draft in DataHelper.Festivals.GetGoods())
			{
				_allGoods.Add(ShopGoodEntitiesFactory.CreateShopGoodEntity(draft, this));
			}
			// Sorting happens before any group is built, so every later SelectById works on the
			// sorted list.
			ShopGoodsHelper.SortGoods(_allGoods);

			foreach (var group in _currentShopSettings.GroupsList)
			{
				var groupKey = new FestivalShopAndGroupKey(Id, group.Id);
				var categories = new List<AdditionalShopCategoryWrapper>();
				var bannerView = group.ChestBannerView;

				var onlyExclusiveGoods = new List<IShopGoodEntity>();
				// The list is registered before the categories are read and then filled in place,
				// so the dictionary sees every exclusive good of the group.
				_allExclusiveGoods[groupKey] = onlyExclusiveGoods;

				foreach (var category in group.CategoriesList)
				{
					var allGoods = new List<IShopGoodEntity>();
					var shopGoodsExclusives = new List<IShopGoodEntity>();
					// Every rotated slot is flattened into its good ids, and each id becomes the
					// matching entity from _allGoods.
					var shopGoodsRotated = category.RotatedGoodsList
						.SelectMany(slot => slot.GoodIdsList.Select(item => ShopGoodsHelper.SelectById(_allGoods, item))).ToList();
					allGoods.AddRange(shopGoodsRotated);
					_allRotatedGoods.AddRange(shopGoodsRotated);

					// Every weighted candidate of a random slot is added, not just one pick, so
					// the category lists all goods that slot can offer.
					var shopGoodsRandom = category.RandomGoodsList
						.SelectMany(slot => slot.GoodsList.Select(weightedGood => ShopGoodsHelper.SelectById(_allGoods, weightedGood.Good.GoodId)))
						.ToList();
					allGoods.AddRange(shopGoodsRandom);
					allGoods.AddRange(category.SimpleGoodsList.Select(slot => ShopGoodsHelper.SelectById(_allGoods, slot.GoodId)));
					shopGoodsExclusives.AddRange(category.ExclusiveGoodsList.Select(id => ShopGoodsHelper.SelectById(_allGoods, id)));

					// Exclusive goods go both into the category and into the group's exclusive
					// list, which CheckRestrictions uses.
					allGoods.AddRange(shopGoodsExclusives);
					onlyExclusiveGoods.AddRange(shopGoodsExclusives);

					// Distinct drops entries that compare equal, such as a good named by both a
					// rotated and an exclusive slot, so the category lists it once.
					var additionalShopCategory = new AdditionalShopCategoryWrapper(category.CategoryName, allGoods.Distinct());
					// The category whose name matches the chest banner becomes the banner's
					// content instead of a regular category. If no name matches, the group has no
					// banner; if several match, the last one wins.
					if (bannerView != null && bannerView.CategoryName == category.CategoryName)
					{
						_allBanners[groupKey] = new BannerData(additionalShopCategory, bannerView);
					}
					else
					{
						categories.Add(additionalShopCategory);
					}
				}
				ShopGoodsHelper.SortGoods(onlyExclusiveGoods);
				_allGroups[groupKey] = new AdditionalShopWrapper(categories);
			}
			// These calls run once, after every group has been read, so the behaviours receive the
			// complete rotated and full lists.
			RotatedGoods.SetAllRotatedGoods(_allRotatedGoods);
			FestivalGoods.SetAllGoods(_allGoods);
		}

		public override List<IShopGoodEntity> GetShopGoods()
		{
			// Returns a new empty list rather than null when no group is current.
			return _currentKey != null && _allGroups.ContainsKey(_currentKey)
				? _allGroups[_currentKey].GetAllShopGoods()
				: new List<IShopGoodEntity>();
		}

		[CanBeNull]
		public IBannerData GetBanner()
		{
			return _currentKey != null && _allBanners.ContainsKey(_currentKey) ? _allBanners[_currentKey] : null;
		}

		public int GetEndTime()
		{
			return _endTime;
		}

		public int Id { get; private set; }

		public void SetState(FestivalShopContentState state, int endTime)
		{
			// Rejects state meant for another festival shop and leaves all current values
			// untouched.
			if (state.ShopId != Id)
			{
				Logger.Error("Wrong shopId, skip FestivalShopContentState");
				return;
			}

			var newKey = new FestivalShopAndGroupKey(state.ShopId, state.GroupId);
			// Only groups that InitShopGoods built from settings are accepted, so the dictionary
			// lookups below always find the key.
			if (!_allExclusiveGoods.ContainsKey(newKey))
			{
				Logger.Error("Unknown groupId, skip FestivalShopContentState");
				return;
			}

			// The key, end time, sale flag and goods are updated between Lock and Unlock, and Call
			// is made only after Unlock, so subscribers see the finished state.
			OnChanged.Lock();
			_currentKey = newKey;
			_endTime = endTime;

			// The server sends availability, and the shop stores the opposite as its lock flag.
			_lockedForSale = !state.IsSaleAvailable;

			// Only the counted goods come from the state; the second argument is always an empty
			// list.
			LimitedGoods.Init(state.CountedGoodsList, new List<ShopGoodCountEntry>());
			FestivalGoods.SetCurrentGoods(state, _allExclusiveGoods[_currentKey]);

			OnChanged.Unlock();
			OnChanged.Call();
		}

		public override IPurchaseStrategy CreateSimpleStrategy()
		{
			return _simpleStrategy ?? (_simpleStrategy = new FestivalPurchaseStrategy(this));
		}

		public override IPurchaseStrategy CreatePremiumStrategy()
		{
			return PremiumPurchaseStrategy.Instance;
		}

		public override IPurchaseStrategy CreateAutoClickerStrategy()
		{
			return CreateSimpleStrategy();
		}

		public override void ProcessRealPurchaseGood(IShopGoodEntity shopGood, RealPurchase realPurchase)
		{
			// If prices are not loaded, the player gets a message and a metric is sent; nothing is
			// reserved.
			if (ShopManager.DiamondPrices.Empty)
			{
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.CantBuy.PricesLoading"));
				Statistics.SendMetric(Statistics.Metric.Billing, Statistics.Billing.CantBuy);
				return;
			}
			// Blocks the purchase while this shop's reservation is still pending or another
			// diamond purchase is running.
			if (_reservedShopGood != null || ShopManager.DiamondPurchaseInProgress)
			{
				MRGSWrapper.DisplayTransactionInProgressMessage();
				return;
			}

			var shopGoodId = shopGood.GetId().AsInt();
			var sku = ShopManager.DiamondPrices.GetSku(realPurchase);
			// With no sku for this price, the purchase is dropped after a log line and before any
			// reservation is stored.
			if (string.IsNullOrEmpty(sku))
			{
				Logger.LogFormat("FestivalShop.ProcessRealPurchaseGood: wrong sku(shopGood={0})", shopGoodId);
				return;
			}

			// Stored before the request is sent, because the reply handler reads them.
			_reservedShopGood = shopGood;
			_reservedRealPurchase = realPurchase;

			FestivalsCommands.SendReserveRealPurchaseGood(shopGoodId, sku,
				HandleAnyResponseAfterReserveRealPurchase,
				HandleErrorAfterReserveRealPurchase);
		}

		private void ClearReservedShopGood()
		{
			_reservedShopGood = null;
			_reservedRealPurchase = null;
		}

		private void HandleAnyResponseAfterReserveRealPurchase(BaseResponse response)
		{
			// A STATUS reply means the reservation was accepted, and the store purchase starts.
			// LIKE_OFFER shops also pass OnFestivalGoodPurchaseCompleted so rewards can be shown
			// afterwards. Any reply other than STATUS or ERROR is a critical error, and ERROR
			// shows a forbidden message.
			if (_reservedRealPurchase == null)
			{
				Logger.Error("FestivalShop.HandleAnyResponseAfterReserveRealPurchase: reservedRealPurchase is null");
			}
			else if (response.Type == BaseResponse.Types.Type.STATUS)
			{
				if (_currentVisualSettings.Type == FestivalShopVisual.Types.Type.LIKE_OFFER)
				{
					MRGSWrapper.Buy(new BuyableClanGiftWrapper(_reservedShopGood, _reservedRealPurchase,
						OnFestivalGoodPurchaseCompleted));
				}
				else
				{
					MRGSWrapper.Buy(new BuyableShopGoodWrapper(_reservedShopGood, _reservedRealPurchase));
				}
			}
			else if (response.Type != BaseResponse.Types.Type.ERROR)
			{
				ErrorHandler.CriticalError(ErrorType.FestivalShopPurchaseError, "FestivalShop.HandleAnyResponseAfterReserveRealPurchase: Wrong server response " + response.Type);
			}
			else
			{
				Logger.Error("FestivalShop.HandleAnyResponseAfterReserveRealPurchase: error response");
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Merchant.Purchase.Forbidden.By.Server"));
			}
			// Runs on every branch, right after Buy is called, so a new purchase can be started
			// while the store flow is still open.
			ClearReservedShopGood();
		}

		private void HandleErrorAfterReserveRealPurchase(string error)
		{
			Logger.ErrorFormat("FestivalShop.HandleErrorAfterReserveRealPurchase: {0}", error);
			// Transport errors also clear the reservation, so the shop does not stay blocked.
			ClearReservedShopGood();
		}

		public void OnFestivalGoodPurchaseCompleted(IShopGoodEntity shopGood)
		{
			// Only LIKE_OFFER shops react to completion. Any visual type not listed here throws.
			switch (_currentVisualSettings.Type)
			{
				case FestivalShopVisual.Types.Type.LIKE_OFFER:
					CloseDialogAndShowRewards(shopGood);
					break;
				case FestivalShopVisual.Types.Type.COMMANDER_PATH:
					//do nothing
					break;
				case FestivalShopVisual.Types.Type.MERCHANT:
					//do nothing
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		private void CloseDialogAndShowRewards(IShopGoodEntity shopGood)
		{
			Logger.Warning("FestivalShop.CloseDialogAndShowReward: begin!");

			// Only RewardListGoodEntity carries rewards to animate; any other good stops here
			// after a warning.
			var rewardListGood = shopGood as RewardListGoodEntity;
			if (rewardListGood == null)
			{
				Logger.Warning("FestivalShop.CloseDialogAndShowReward: rewardListGood is null!");
				return;
			}
			// If an OfferDialog is present, all active dialogs are closed, not just that one.
			if (Main.Instance.GuiManager.HasDialog<OfferDialog>())
			{
				Logger.Warning("FestivalShop.CloseDialogAndShowReward: startClosingDialogs");
				Main.Instance.GuiManager.CloseActiveDialogs();
			}
			else
			{
				Logger.Warning("FestivalShop.CloseDialogAndShowReward: GuiManager has no offersDialog!");
			}

			// Reward effects play only in the normal location. They receive the Offers context
			// button object and the main screen's parent canvas object, each null when it is
			// missing.
			if (Game.IsOurNormalLocation())
			{
				var offerButton = Game.Instance.GetMainScreen().GetContextButton(ButtonType.Offers);
				var buttonGo = offerButton.HasValue ? offerButton.Value.button.gameObject : null;

				var mainScreenGo = Game.Instance.GetMainScreen() == null ? null : Game.Instance.GetMainScreen().gameObject;
				if (mainScreenGo != null)
				{
					// Replaces the main screen object with the object of its parent Canvas, or
					// with null if it has none.
					mainScreenGo = mainScreenGo.GetComponentInParent<Canvas>() == null
					? null
					: mainScreenGo.GetComponentInParent<Canvas>().gameObject;
				}

				RewardsManager.PlayEffectsOnGui(mainScreenGo, rewardListGood.Rewards, buttonGo);
			}
		}

		public override bool IsExpired()
		{
			// _endTime is 0 until SetState supplies one, so the shop counts as expired as soon as
			// server time is positive.
			return _endTime <= GameTime.ServerTime;
		}

		public override bool LockedForSale()
		{
			return _lockedForSale;
		}

		public override bool CheckRestrictions(IShopGoodEntity shopGood, RestrictionsCollection shopGoodRestrictions)
		{
			// Exclusive goods of the current group skip the base restriction checks. A null good
			// or an unset key falls through to the base checks.
			if (_currentKey != null && shopGood != null && ShopGoodsHelper.HasShopGood(_allExclusiveGoods[_currentKey], shopGood))
			{
				return true;
			}
			return base.CheckRestrictions(shopGood, shopGoodRestrictions);
		}

		public Festivals.CurrencyShopSettings CurrencyShopSettings { get; set; }
		public FestivalShopVisual.Types.Type VisualSettingsType { get { return _currentVisualSettings.Type; } }

		public FestivalShopVisual VisualSettings
		{
			get
			{
				return _currentVisualSettings;
			}
		}
	}

	public class FestivalShopAndGroupKey
	{
		private readonly int _shopId;
		private readonly int _groupId;

		public FestivalShopAndGroupKey(int shopId, int groupId)
		{
			_shopId = shopId;
			_groupId = groupId;
		}

		public int ShopId
		{
			get { return _shopId; }
		}

		public int GroupId
		{
			get { return _groupId; }
		}

		public override bool Equals(object other)
		{
			var cast = other as FestivalShopAndGroupKey;
			// Only other FestivalShopAndGroupKey objects can be equal; any other type, or null,
			// gives false.
			return cast != null && Equals(cast);
		}

		protected bool Equals(FestivalShopAndGroupKey other)
		{
			return _shopId == other._shopId && _groupId == other._groupId;
		}

		public override int GetHashCode()
		{
			// Packs the pair into one number; for example, shop 3 and group 7 give 30007. Keys
			// that are Equal always get the same hash.
			return _shopId * 10000 + _groupId;
		}
	}
}
