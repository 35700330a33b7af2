/*
 * Checks whether opening a chest could overflow resource storage by walking the chest's reward
 * pack recursively. An element counts as fitting when it has a nonzero weight, is premium-only for
 * a player without active premium, or fails its restrictions. Resource rewards are tested against
 * free storage, and nested or referenced packs are walked the same way. On failure a yes/no
 * warning is shown, and yes hides it and continues without caching this checker.
 */
using System;
using System.Linq;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;

namespace Sh.Checkers.Single
{
	public class HasEnoughPlaceChestRewardsChecker : CachedSingleChecker
	{
		private readonly ResourcesCollection _reward;
		private readonly Chest _chest;

		public HasEnoughPlaceChestRewardsChecker(Chest chest)
		{
			_chest = chest;
		}

		protected override bool InternalCheck()
		{
			var reward = DataHelper.RewardPacks.GetRewardPack(_chest.RewardPackId).RewardPack;
			var maxCapacity = Game.Instance.Location.OurResources.Max;
			// Every top-level element must fit, and an empty pack passes.
			return reward.ElementsList.All(rewardElement => CheckRewardElement(rewardElement, maxCapacity));
		}

		private static bool CheckRewardElement(RewardElement rewardElement, ResourcesCollection maxCapacity)
		{
			// Only elements with no weight or a weight of zero are measured.
			if (rewardElement.HasWeight && rewardElement.Weight != 0)
			{
				return true;
			}

			if (rewardElement.RestrictionsList.Any(restriction => restriction.Type == Restriction.Types.Type.PREMIUM) &&
			    !Main.Instance.Session.PremiumState.IsPremiumActive())
			{
				return true;
			}

			// Elements whose restrictions fail in the simple context are treated as passing.
			var restrictions = new RestrictionsCollection(rewardElement.RestrictionsList);
			if (!restrictions.Check(RestrictionContext.Simple))
			{
				return true;
			}

			// A resources reward decides the element outright, and its pack fields are then not
			// examined.
			if (rewardElement.HasReward && rewardElement.Reward.Type == Settings.Reward.Types.Type.RESOURCES_REWARD)
			{
				return CheckReward(rewardElement.Reward, maxCapacity);
			}

			// When PackRef is present, an inline Pack is ignored. One failing nested element fails
			// this element and so the whole chest.
			if (rewardElement.HasPackRef)
			{
				var pack = DataHelper.RewardPacks.GetRewardPack(rewardElement.PackRef.PackId);
				if (pack.RewardPack.ElementsList.Any(
					element => !CheckRewardElement(element, maxCapacity)))
				{
					return false;
				}
			}
			else if (rewardElement.HasPack &&
			         rewardElement.Pack.ElementsList.Any(
				         element => !CheckRewardElement(element, maxCapacity)))
			{
				return false;
			}

			return true;
		}

		private static bool CheckReward(Settings.Reward reward, ResourcesCollection maxCapacity)
		{
			var resourcesReward = reward.GetExtension<ResourcesReward>(ResourcesReward.Ext);
			foreach (var rewardResource in resourcesReward.Resources.ValuesList)
			{
				// Resource types that have no limit in Max are skipped.
				if (!maxCapacity.Contains(rewardResource.Type)) continue;

				// A random amount is checked at its maximum, so a reward of 10 to 50 is tested as
				// 50.
				var rewardValue = rewardResource.HasValueRandom ? rewardResource.ValueRandom.Max : rewardResource.Value;

				// Each resource is tested alone against current storage, not summed with the other
				// resources.
				if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(
					new ResourcesCollection(rewardResource.Type, rewardValue)))
				{
					return false;
				}
			}

			return true;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.Chest.Open.Warining");
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(
				Localization.Get("LID.Attention"),
				Localization.Get("LID.Chest.Open.Warining"),
				Localization.Get("LID.Yes"),
				Localization.Get("LID.No"));
			dialog.OnYesNo = value =>
			{
				if (value)
				{
					// The dialog is hidden before continuing, and AddThisToCache is never called,
					// so a later Check runs InternalCheck again.
					dialog.Hide();
					successCallback();
				}
			};
		}

		public override bool HasDialog()
		{
			return true;
		}
	}
}
