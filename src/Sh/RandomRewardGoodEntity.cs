/*
 * Shop good entity for random rewards, which hands most behaviour to a per-reward-type strategy.
 * The strategy is chosen from the extension's reward type on first access and kept for the
 * entity's lifetime; count, buy component type and the info dialog all come from it. Text
 * accessors localise the extension's name and description, and the resource-specific helpers reach
 * the resource strategy through As.
 */
using System;
using System.Collections.ObjectModel;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
	public class RandomRewardGoodEntity : BaseShopGoodEntity<RandomRewardGood, RandomRewardGoodEntity>
	{
		private BaseRandomRewardImpl _impl;

		private BaseRandomRewardImpl Impl
		{
			get
			{
				if (_impl != null)
					return _impl;

				// Unknown types are logged and get EmptyRandomReward, so Impl never returns null.
				switch (ShopGoodExtension.RewardType)
				{
					case Reward.Types.Type.EQUIPMENT_REWARD:
						_impl = new RandomEquipmentGood(this);
						break;

					case Reward.Types.Type.UNIT_REWARD:
						_impl = new RandomUnitGood(this);
						break;

					case Reward.Types.Type.RESOURCES_REWARD:
						_impl = new RandomResourcesGood(this);
						break;

					case Reward.Types.Type.GEMSTONE_REWARD:
						_impl = new RandomGemstoneGood(this);
						break;

					case Reward.Types.Type.RELIC_CARD_REWARD:
						_impl = new RandomRelicsPackGood(this);
						break;

					default:
						Logger.WarningFormat("Unknown random reward type: {0}", ShopGoodExtension.RewardType);
						_impl = new EmptyRandomReward(this);
						break;
				}

				return _impl;
			}
		}

		/// <summary>
		/// A direct cast: asking for a type other than the one Impl picked throws
		/// InvalidCastException, so callers check the reward type first.
		/// </summary>
		public T As<T>() where T : BaseRandomRewardImpl
		{
			return (T) Impl;
		}

		/// <summary>
		/// Nothing is sent to the server here; completing runs the strategy's purchase step and
		/// notification uses its portal variant.
		/// </summary>
		private class PurchaseAction : Sh.PurchaseAction
		{
			private readonly RandomRewardGoodEntity _shopGood;

			public PurchaseAction(RandomRewardGoodEntity shopGood)
			{
				_shopGood = shopGood;
			}

			public override void SendPurchaseToServer()
			{}

			public override void ApplyChangesAfterPurchase()
			{
				_shopGood.Impl.PerformCompletePurchase();
			}

			public override void NotifyAboutPurchase()
			{
				_shopGood.Impl.NotifyAboutPortalPurchase();
			}
		}

		protected override IPurchaseAction CreatePurchaseAction()
		{
			return new PurchaseAction(this);
		}

		protected override RandomRewardGood GetExtension(ShopGood shopGood)
		{
			return shopGood.GetExtension(RandomRewardGood.Ext);
		}

		protected override Type GetTypeOfBuyComponent()
		{
			return Impl.GetTypeOfBuyComponent();
		}

		protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			return Impl.ShowDefaultPurchaseInfo();
		}

		public override ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.RandomReward;
		}

		public override int GetCount()
		{
			return Impl.GetCount();
		}

		public override bool ContainsResources(ResourceType resourceType)
		{
			// The reward type check runs first, so the cast to RandomResourcesGood is only
			// attempted when Impl is that type.
			return GetRewardType() == Reward.Types.Type.RESOURCES_REWARD && As<RandomResourcesGood>().GetResourceType() == resourceType;
		}

		public string GetName()
		{
			return Localization.Get(ShopGoodExtension.Name);
		}

		public string GetDescription()
		{
			return Localization.Get(ShopGoodExtension.Description);
		}

		public string GetSecondLineDescription()
		{
			if (ShopGoodExtension.RewardType == Reward.Types.Type.RESOURCES_REWARD)
			{
				var resourceType = As<RandomResourcesGood>().GetResourceType();
				var resourceDescription = DataHelper.GetResourceDescription(resourceType);
				// Falls back to an empty string when the resource has no override title, as it
				// does for any non-resource reward.
				return resourceDescription.OverridedObtainFromTitle != null ? Localization.Get(resourceDescription.OverridedObtainFromTitle) : string.Empty;
			}

			return string.Empty;
		}

		public ReadOnlyCollection<ResourceDescription.Types.ObtainFrom> GetObtainedFrom()
		{
			if (ShopGoodExtension.RewardType == Reward.Types.Type.RESOURCES_REWARD)
			{
				var resourceType = As<RandomResourcesGood>().GetResourceType();
				var resourceDescription = DataHelper.GetResourceDescription(resourceType);
				return resourceDescription.ObtainFromList;
			}

			// Callers get null, not an empty collection, for non-resource rewards.
			return null;
		}

		public string GetIcon()
		{
			return ShopGoodExtension.Icon;
		}

		public int GetShopGoodId()
		{
			return ShopGood.Id;
		}

		public int GetRewardPackId()
		{
			return ShopGoodExtension.RewardPackId;
		}

		public Reward.Types.Type GetRewardType()
		{
			return ShopGoodExtension.RewardType;
		}
	}
}
