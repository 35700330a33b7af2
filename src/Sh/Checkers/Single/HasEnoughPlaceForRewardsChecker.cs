/*
 * Passes when each rewarded resource type that has a storage limit would fit on its own, or once
 * cached. On failure a yes/no overflow warning is shown; yes caches the checker and continues,
 * while no does nothing.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;

namespace Sh.Checkers.Single
{
	public class HasEnoughPlaceForRewardsChecker : CachedSingleChecker
	{
		private readonly ResourcesCollection _reward;

		public HasEnoughPlaceForRewardsChecker(ResourcesCollection rewardedResources)
		{
			_reward = rewardedResources;
		}

		protected override bool InternalCheck()
		{
			var maxCapacity = Game.Instance.Location.OurResources.Max;

			var isEnoughPlace = true;
			// Each limited type is checked in its own collection rather than all at once, and
			// types missing from Max are skipped.
			foreach (var rewardType in _reward)
			{
				if (maxCapacity.Contains(rewardType.Key))
				{
					// Once any type fails, && skips the remaining capacity calls and the result
					// stays false.
					isEnoughPlace = isEnoughPlace && Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(new ResourcesCollection(rewardType.Key, rewardType.Value));
				}
			}

			return isEnoughPlace;
		}

		public override string GetNotificationMessage()
		{
			return Localization.Get("LID.TravelInfoDialog.Resources.Overflow");
		}

		public override void ShowDialog(Action successCallback)
		{
			var dialog = GuiManager.ShowDialog<SimpleDialog>();
			dialog.InitYesNoDialog(
				Localization.Get("LID.Attention"),
				Localization.Get("LID.TravelInfoDialog.Resources.Overflow"),
				Localization.Get("LID.Yes"),
				Localization.Get("LID.No"));
			dialog.OnYesNo = value =>
			{
				if (value)
				{
					AddThisToCache();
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
