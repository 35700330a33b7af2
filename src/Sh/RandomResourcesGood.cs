/*
 * Strategy for random resource rewards. It flattens the owner's reward pack into a list of
 * resource values, cached on first use, and answers type, count and display range from the first
 * entry in that list. Purchase steps do nothing here; the info dialog gets its data from a
 * provider built over the owner.
 */
using System;
using System.Collections.Generic;
using Sh.Checkers;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI;

namespace Sh
{
	public class RandomResourcesGood : BaseRandomRewardImpl
	{
		public RandomResourcesGood(RandomRewardGoodEntity owner) : base(owner)
		{
		}

		private List<ResourceValue> _allResources;

		public override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();

			dialog.Init(new PurchaseResourceInfoProvider(Owner));
			dialog.ShowPurchaseButton();

			return dialog;
		}

		public override void PerformCompletePurchase()
		{ }

		public override void NotifyAboutPortalPurchase()
		{ }

		public override void NotifyAboutNormalPurchase()
		{ }

		public ResourceType GetResourceType()
		{
			var resources = GetResources();
			// An empty list, from a missing pack or from every element being filtered out, yields
			// UNKNOWN.
			return resources.Count > 0 ? resources[0].Type : ResourceType.UNKNOWN;
		}

		public override int GetCount()
		{
			var resources = GetResources();
			return resources.Count > 0 ? resources[0].Value : 1;
		}

		public string GetFormattedRangeCount()
		{
			var resources = GetResources();
			if (resources.Count <= 0)
				return StringUtils.FormatInt(1);

			var resource = resources[0];
			// With a random range, Min 10 and Max 20 give "10-20" after each bound is formatted,
			// and equal bounds give one number; without a range the fixed Value is used.
			if (resource.HasValueRandom)
			{
				return resource.ValueRandom.Min == resource.ValueRandom.Max
					? StringUtils.FormatInt(resource.ValueRandom.Min)
					: string.Format("{0}-{1}", StringUtils.FormatInt(resource.ValueRandom.Min), StringUtils.FormatInt(resource.ValueRandom.Max));
			}

			return StringUtils.FormatInt(resource.Value);
		}

		private List<ResourceValue> GetResources()
		{
			if (_allResources != null)
				return _allResources;

			var rewardPack = DataHelper.RewardPacks.GetRewardPack(Owner.GetRewardPackId());
			if (rewardPack == null)
			{
				Sh.Utils.Log.Logger.ErrorFormat("Bad settings for shop good random resources: {0}", Owner.GetShopGoodId());
				// The empty list is cached too, so a missing pack is logged only once per
				// instance.
				_allResources = new List<ResourceValue>();
				return _allResources;
			}

			_allResources = GetResourcesFromRewardpack(rewardPack.RewardPack);
			return _allResources;
		}

		/// <summary>
		/// Walks the pack depth-first: hidden elements and those whose restrictions fail in the
		/// simple context are skipped, nested and referenced packs are recursed into, and resource
		/// rewards add all their values in order.
		/// </summary>
		private static List<ResourceValue> GetResourcesFromRewardpack(RewardPack rewardPack)
		{
			var resources = new List<ResourceValue>();

			foreach (var element in rewardPack.ElementsList)
			{
				if (element.HasHideInInfo && element.HideInInfo)
					continue;

				if (!element.RestrictionsNullOrEmpty && !new RestrictionsCollection(element.RestrictionsList).Check(RestrictionContext.Simple))
					continue;

				if (element.HasPack)
					resources.AddRange(GetResourcesFromRewardpack(element.Pack));
				else if (element.HasPackRef)
					resources.AddRange(GetResourcesFromRewardpack(DataHelper.RewardPacks.GetRewardPack(element.PackRef.PackId).RewardPack));
				else if (element.HasReward && element.Reward.Type == Reward.Types.Type.RESOURCES_REWARD)
					resources.AddRange(element.Reward.GetExtension(ResourcesReward.Ext).Resources.ValuesList);
				else if (element.HasReward && element.Reward.Type != Reward.Types.Type.RESOURCES_REWARD)
					Sh.Utils.Log.Logger.ErrorFormat("Wrong RandomResourceGood data: {0}", element.Reward.Type);
			}

			return resources;
		}
	}
}
