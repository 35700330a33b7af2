using System;
using Sh.Settings;

namespace Sh.Offers
{
	/// <summary>
	/// Data for the custom page of an offer that upgrades rooms at once.
	/// </summary>
	public class OfferInstantUpgradeCustomDisplayData : IOfferCustomDisplayData
	{
		public OfferInstantUpgradeCustomDisplayData(InstantUpgradeRoomsOffer offer, InstantUpgrade4RoomsOfferDisplay display)
		{
			Offer = offer;
			Display = display;
		}

		public InstantUpgradeRoomsOffer Offer { get; private set; }

		public InstantUpgrade4RoomsOfferDisplay Display { get; private set; }

		public string GetPrefabPath()
		{
			return "Prefabs/Gui/Dialogs/Offer/Custom/OfferInstantUpgradeCustomDisplay";
		}
	}

	/// <summary>
	/// Data for the custom page of an offer of boss equipment.
	/// </summary>
	public class OfferBossEquipmentCustomDisplayData : IOfferCustomDisplayData
	{
		public OfferBossEquipmentCustomDisplayData(BossEquipmentOfferDisplay display)
		{
			Display = display;
		}

		public BossEquipmentOfferDisplay Display { get; private set; }

		public string GetPrefabPath()
		{
			return "Prefabs/Gui/Dialogs/Offer/Custom/OfferBossEquipmentCustomDisplay";
		}
	}

	/// <summary>
	/// Data for the custom page of an offer whose reward the player picks; the page follows the
	/// pick through RewardSelectionChanged.
	/// </summary>
	public class OfferRewardWithSelectionCustomDisplayData : IOfferCustomDisplayData
	{
		public event Action<Reward> RewardSelectionChanged;

		public OfferRewardWithSelectionCustomDisplayData(RewardsWithSelectionOfferDisplay display, RewardsWithSelectionOfferPurchase purchase)
		{
			Display = display;
			Purchase = purchase;
		}

		public RewardsWithSelectionOfferDisplay Display { get; private set; }

		public RewardsWithSelectionOfferPurchase Purchase { get; private set; }

		public string GetPrefabPath()
		{
			return "Prefabs/Gui/Dialogs/Offer/Custom/OfferRewardWithSelectionCustomDisplay";
		}

		public void DispatchRewardSelectionChanged(Reward reward)
		{
			if (RewardSelectionChanged != null)
			{
				RewardSelectionChanged(reward);
			}
		}
	}
}
