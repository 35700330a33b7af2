/*
 * Compares resource collections against prices and storage caps, and provides singleton contexts
 * that route resource queries, purchases and shop opening to the current location. The helper
 * works only on the collections passed in. The contexts read Game.Instance.Location on every call
 * and hold no resource state of their own. OurResourcesContext changes only which maximums decide
 * availability.
 */
using System;
using System.Linq;
using Sh.Settings;
using Sh.UnityUI.GuiSystem;

namespace Sh
{
	public static class LocationResourcesHelper
	{
		/// <summary>
		/// An empty requirement passes, since All over no pairs is true. Any required type missing
		/// from the current collection fails the check.
		/// </summary>
		public static bool HasEnoughResources(ResourcesCollection currentResources, ResourcesCollection required)
		{
			return required.All(pair => HasEnoughResource(currentResources, pair.Key, pair.Value));
		}

		public static bool HasEnoughResource(ResourcesCollection currentResources, ResourceType type, int value)
		{
			return currentResources.Contains(type) && currentResources[type] >= value;
		}

		/// <summary>
		/// Builds the shortfall for each priced type: a price of {A:10} against a current {A:4}
		/// gives {A:6}. A type the current collection lacks is owed in full. Covered types are left
		/// out, so an affordable price returns an empty collection.
		/// </summary>
		public static ResourcesCollection GetInsufficientResources(ResourcesCollection currentResources, ResourcesCollection price)
		{
			var insufficient = new ResourcesCollection();

			foreach (var priceItem in price)
			{
				if (currentResources.Contains(priceItem.Key))
				{
					var delta = price[priceItem.Key] - currentResources[priceItem.Key];
					if (delta > 0)
					{
						insufficient[priceItem.Key] = delta;
					}
				}
				else
				{
					insufficient[priceItem.Key] = priceItem.Value;
				}
			}

			return insufficient;
		}

		/// <summary>
		/// Free space per type is max minus current: with max 100, current 90 and 15 incoming, the
		/// check fails because 10 &lt; 15. Types whose description is Unlimited are skipped, and
		/// the first shortfall returns false.
		/// </summary>
		public static bool HasEnoughPlaceForAllResources(ResourcesCollection current, ResourcesCollection max, ResourcesCollection resources)
		{
			foreach (var resourceToCollect in resources)
			{
				var protoResource = DataHelper.GetResourceDescription(resourceToCollect.Key);
				if (protoResource.Unlimited)
				{
					continue;
				}

				if (max[resourceToCollect.Key] - current[resourceToCollect.Key] < resourceToCollect.Value)
				{
					return false;
				}
			}

			return true;
		}
	}

	public class LocationResourcesContext : ILocationResourcesContext
	{
		private static LocationResourcesContext _instance;

		public static LocationResourcesContext Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new LocationResourcesContext();
				}
				return _instance;
			}
		}

		public bool HasEnoughResource(ResourceType resType, int amount)
		{
			return Game.Instance.Location.OurResources.HasEnoughResource(resType, amount);
		}

		public bool HasEnoughResources(ResourcesCollection price)
		{
			return Game.Instance.Location.OurResources.HasEnoughResources(price);
		}

		public bool HasEnoughPlaceForAllResources(ResourcesCollection insufficient)
		{
			return Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(insufficient);
		}

		public ResourcesCollection GetInsufficientResources(ResourcesCollection price)
		{
			return Game.Instance.Location.OurResources.GetInsufficientResources(price);
		}

		public int GetResource(ResourceType resType)
		{
			return Game.Instance.Location.OurResources.Current[resType];
		}

		public void BuyResources(ResourcesCollection resources)
		{
			Game.Instance.Location.OurResources.BuyResources(resources);
		}

		public void DeltaResources(ResourcesCollection resources)
		{
			Game.Instance.Location.OurResources.DeltaResources(resources);
		}

		public void OpenShop(Action callback)
		{
			Main.Instance.GuiManager.CloseActiveDialogs();
			// Open dialogs are closed first, and the callback is then attached to whichever
			// ShopDialog is active after the switch to the shop state.
			Game.Instance.Location.SetState(new LocationState.MainStateShop(CategoryType.DIAMOND_CATEGORY));
			Main.Instance.GuiManager.TryPerformActionOnActiveDialog<UnityUI.ShopDialog>(dialog =>
			{
				dialog.AddCloseCallback(callback);
			});
		}

		/// <summary>
		/// True only when the location owner's maximum for the type is above zero, with 0 passed as
		/// the fallback to Opt.
		/// </summary>
		public virtual bool IsOwnerResourceAvailable(ResourceType resType)
		{
			return Game.Instance.Location.LocationOwnerResources.Max.Opt(resType, 0) > 0;
		}
	}

	public class OurResourcesContext : LocationResourcesContext
	{
		private static OurResourcesContext _instance;

		/// <summary>
		/// Hides the base Instance with its own lazily created object, so the two contexts are
		/// separate singletons.
		/// </summary>
		public static new OurResourcesContext Instance
		{
			get
			{
				if (_instance == null)
				{
					_instance = new OurResourcesContext();
				}

				return _instance;
			}
		}

		/// <summary>
		/// Checks the maximums of OurResources instead of those of the location owner.
		/// </summary>
		public override bool IsOwnerResourceAvailable(ResourceType resType)
		{
			return Game.Instance.Location.OurResources.Max.Opt(resType, 0) > 0;
		}
	}
}
