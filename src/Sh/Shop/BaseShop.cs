/*
 * Goods behaviours for shops, built in the constructor and extendable by subclasses, are consulted
 * in list order to decide whether a good is shown and can be bought, and are told about finished
 * purchases, game-time updates and session re-creation. All behaviours share one events
 * dispatcher. Outsiders see it through Events, and subclasses use the mutable form. A finished
 * purchase charges the price, runs each behaviour, runs the shop's own step and then notifies
 * ShopManager, in that order. Purchase strategies are picked by good type, and every kind falls
 * back to the subclass's simple strategy unless a matching method is overridden.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;

namespace Sh
{
	/// <summary>
	/// Common part of every shop: its goods behaviours (cooldowns, limits, rotation, ...), which
	/// decide together whether a good is shown and can be bought, and the choice of purchase
	/// strategy by good type.
	/// </summary>
	public abstract class BaseShop : IShop
	{
		/// <summary>
		/// One instance is shared by every behaviour built below, so events they raise reach
		/// whoever subscribes through Events.
		/// </summary>
		private readonly ShopEventsDispatcher.Mutable _events = new ShopEventsDispatcher.Mutable();
		/// <summary>
		/// Starts with the seven built-in behaviours; AddBehaviour appends more, which then take
		/// part in every check and notification.
		/// </summary>
		private readonly List<BaseShopBehaviour> _behaviours;

		protected BaseShop()
		{
			PeriodicChests = new PeriodicChestShopBehaviour(this, _events);
			LimitedGoods = new LimitedGoodShopBehaviour(this, _events);
			ReplaceableGoods = new ReplaceableGoodShopBehaviour(this, _events);
			GeneratedEquipmentGoods = new GeneratedEquipmentGoodShopBehaviour(this, _events);
			RotatedGoods = new RotatedGoodShopBehaviour(this, _events);
			FestivalGoods = new FestivalShopBehavior(this, _events);
			GlobalGoods = new GlobalGoodShopBehaviour(this, _events);
			// The order here is the order in which time updates, session re-creation and purchase
			// notifications reach the behaviours.
			_behaviours = new List<BaseShopBehaviour>
			{
				PeriodicChests, LimitedGoods, ReplaceableGoods, GeneratedEquipmentGoods, RotatedGoods, FestivalGoods, GlobalGoods
			};
		}

		public ShopEventsDispatcher Events { get { return _events; } }

		protected ShopEventsDispatcher.Mutable MutableEvents { get { return _events; } }

		public PeriodicChestShopBehaviour PeriodicChests { get; private set; }

		public LimitedGoodShopBehaviour LimitedGoods { get; private set; }

		public ReplaceableGoodShopBehaviour ReplaceableGoods { get; private set; }

		public GeneratedEquipmentGoodShopBehaviour GeneratedEquipmentGoods { get; private set; }

		public RotatedGoodShopBehaviour RotatedGoods { get; private set; }

		public FestivalShopBehavior FestivalGoods { get; private set; }

		public GlobalGoodShopBehaviour GlobalGoods { get; private set; }

		/// <summary>
		/// The added behaviour joins every later check and broadcast; checks made before it was
		/// added did not consult it.
		/// </summary>
		protected void AddBehaviour(BaseShopBehaviour behaviour)
		{
			_behaviours.Add(behaviour);
		}

		/// <summary>
		/// Subclasses with an id of their own override this; the base returns null.
		/// </summary>
		public virtual int? GetShopId()
		{
			return null;
		}

		/// <summary>
		/// Shops whose state comes with the location have nothing to ask; onResult is not called.
		/// </summary>
		public virtual void RequestState(Action<BaseResponse> onResult = null)
		{
		}

		public virtual void OnRecreateSession()
		{
			// Each behaviour is told in list order, including any added through AddBehaviour.
			foreach (var behaviour in _behaviours)
			{
				behaviour.OnRecreateSession();
			}
		}

		public abstract List<IShopGoodEntity> GetShopGoods();

		/// <summary>
		/// Asks the subclass for the full list on every call and returns a new filtered list.
		/// </summary>
		public List<IShopGoodEntity> GetShopGoods(Func<IShopGoodEntity, bool> predicate)
		{
			return GetShopGoods().Where(predicate).ToList();
		}

		public IShopGoodEntity GetFirstShopGood(Func<IShopGoodEntity, bool> predicate)
		{
			// Returns null when no good matches.
			return GetShopGoods().FirstOrDefault(predicate);
		}

		public bool ContainsAvailableShopGoodWithResource(ResourceType resourceType)
		{
			// Returns false for a shop with no goods; a hidden good does not count even if it
			// holds the resource.
			return GetShopGoods().Any(good => good.IsVisibleGood() && good.ContainsResources(resourceType));
		}

		public virtual bool IsShopGoodVisibleByCustomLogic(IShopGoodEntity shopGood)
		{
			// Every behaviour must accept the good, so one refusal hides it.
			return _behaviours.All(behaviour => behaviour.IsVisibleShopGood(shopGood));
		}

		public virtual void UpdateGameTime()
		{
			foreach (var behaviour in _behaviours)
			{
				behaviour.UpdateGameTime();
			}
		}

		public bool CanPerformPurchase(IShopGoodEntity shopGood)
		{
			// The shop-wide lock and expiry are checked first and short-circuit, so behaviours are
			// asked only while the shop is open.
			return !LockedForSale() && !IsExpired() && _behaviours.All(behaviour => behaviour.CanPerformPurchase(shopGood));
		}

		/// <summary>
		/// The price is taken, then behaviours (limits, cooldowns), then the shop's own step, then
		/// the listeners.
		/// </summary>
		public void PurchaseCompleted(IShopGoodEntity shopGood)
		{
			// A good with a null price skips the charge; otherwise DeltaResources receives the
			// inverted price.
			if (shopGood.GetPrice() != null)
			{
				Game.Instance.Location.OurResources.DeltaResources(shopGood.GetPrice().Invert());
			}
			foreach (var behaviour in _behaviours)
			{
				behaviour.PurchaseCompleted(shopGood);
			}
			InternalPurchaseCompleted(shopGood);
			ShopManager.ShopGoodPurchaseComplete(shopGood);
		}

		public virtual void InternalPurchaseCompleted(IShopGoodEntity shopGood)
		{
		}

		/// <summary>
		/// Real money goes through the store; the good is completed when the store reports payment.
		/// </summary>
		public virtual void ProcessRealPurchaseGood(IShopGoodEntity shopGood, RealPurchase realPurchase)
		{
			MRGSWrapper.Buy(new BuyableShopGoodWrapper(shopGood, realPurchase));
		}

		public virtual bool IsExpired()
		{
			return false;
		}

		public virtual bool LockedForSale()
		{
			return false;
		}

		/// <summary>
		/// A good without restrictions passes.
		/// </summary>
		public virtual bool CheckRestrictions(IShopGoodEntity shopGood, RestrictionsCollection shopGoodRestrictions)
		{
			// Otherwise the collection is checked against the simple context.
			return shopGoodRestrictions == null || shopGoodRestrictions.Check(RestrictionContext.Simple);
		}

		public IPurchaseStrategy CreatePurchaseStrategy(ShopGood shopGood)
		{
			switch (shopGood.Type)
			{
				case ShopGood.Types.Type.ROOM_GOOD:
					return CreateRoomStrategy();
				case ShopGood.Types.Type.CHEST_GOOD:
					// Chest goods get a fresh simple strategy wrapped in ChestPurchaseStrategy on
					// each call.
					return new ChestPurchaseStrategy(CreateSimpleStrategy());
				case ShopGood.Types.Type.DIAMOND_GOOD:
					// Diamond goods, and animal goods by default, use shared single instances
					// instead of new strategies.
					return DiamondPurchaseStrategy.Instance;
				case ShopGood.Types.Type.ANIMAL_GOOD:
					return CreateAnimalStrategy();
				case ShopGood.Types.Type.RELATIVE_RESOURCE_GOOD:
					return CreateRelativeResourceStrategy();
				case ShopGood.Types.Type.PREMIUM_GOOD:
					return CreatePremiumStrategy();
				case ShopGood.Types.Type.AUTO_CLICKER_GOOD:
					return CreateAutoClickerStrategy();
				// Any other type, including types not listed here, falls back to the simple
				// strategy.
				default:
					return CreateSimpleStrategy();
			}
		}

		public abstract IPurchaseStrategy CreateSimpleStrategy();

		/// <summary>
		/// Room, auto-clicker, relative-resource and premium goods use the simple strategy until a
		/// subclass overrides the matching method.
		/// </summary>
		public virtual IPurchaseStrategy CreateRoomStrategy()
		{
			return CreateSimpleStrategy();
		}

		public virtual IPurchaseStrategy CreateAutoClickerStrategy()
		{
			return CreateSimpleStrategy();
		}

		public virtual IPurchaseStrategy CreateRelativeResourceStrategy()
		{
			return CreateSimpleStrategy();
		}

		public virtual IPurchaseStrategy CreatePremiumStrategy()
		{
			return CreateSimpleStrategy();
		}

		public virtual IPurchaseStrategy CreateAnimalStrategy()
		{
			return AnimalPurchaseStrategy.Instance;
		}
	}
}
