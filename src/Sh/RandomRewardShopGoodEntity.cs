/*
 * Holds the random reward shop goods for equipment and gemstones, plus a buy component for random
 * equipment. When a purchase completes, the component disables its purchase button; otherwise it
 * asks its owner to hide. RandomEquipmentGood reads the equipment list from the owner's reward
 * pack. From that list it takes the rarity of the first item and merges required stat ranges and
 * gemstone slot ranges across all items. RandomGemstoneGood opens a resources info dialog with a
 * gemstone info provider and a purchase button. Both classes leave their purchase-completion and
 * notification hooks empty.
 */
using System;
using System.Collections.Generic;
using JetBrains.Annotations;
using Sh.Rewards.Parser;
using Sh.Settings;
using Sh.UnityUI;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;

namespace Sh
{
	public class BuyRandomEquipmentComponentWrapper : BuyShopGoodEntityComponent
	{
		protected override void OnPurchase(bool purchaseComplete)
		{
			if (purchaseComplete)
			{
				// The button may be absent, so it is checked before being disabled.
				if (PurchaseButton != null)
				{
					PurchaseButton.SetInteractable(false);
				}
			}
			else if (Owner != null)
			{
				Owner.HideOnPurchase();
			}
		}
	}

	public class RandomEquipmentGood : BaseRandomRewardImpl
	{
		public RandomEquipmentGood(RandomRewardGoodEntity owner) : base(owner)
		{
		}

		public override Type GetTypeOfBuyComponent() => typeof(BuyRandomEquipmentComponentWrapper);

		public override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			Sh.UnityUI.RandomEquipmentInfoDialog randomEquipmentInfoDialog = Main.Instance.GuiManager.ShowDialog<Sh.UnityUI.RandomEquipmentInfoDialog>();
			randomEquipmentInfoDialog.Init(RandomEquipmentViewDataFactory.CreateForShopGood(Owner));
			return randomEquipmentInfoDialog;
		}

		public override void PerformCompletePurchase()
		{
		}

		public override void NotifyAboutPortalPurchase()
		{
		}

		public override void NotifyAboutNormalPurchase()
		{
		}

		/// <summary>
		/// Only the first equipment's rarity is used; an empty pack gives the default Rarity value.
		/// </summary>
		public Rarity GetRarity() => GetFirstOrDefaultFromEquipments(equipment => equipment.Rarity);

		public string GetRarityDescription() => ChestRewardEquipment.GetLocalizedEquipmentDescription(GetRarity());

		private T GetFirstOrDefaultFromEquipments<T>(Func<Equipment, T> getter)
		{
			var allEquipments = GetEquipments();
			return allEquipments.Count > 0 ? getter(allEquipments[0]) : default( T);
		}

		public Dictionary<UnitStat, IntRange> GetRequiredStatRanges() => GetRequiredStatRangesFromEquipments(GetEquipments());

		public static Dictionary<UnitStat, IntRange> GetRequiredStatRangesFromEquipments(List<Equipment> allEquipments)
		{
			var result = new Dictionary<UnitStat, IntRange>();

			// example: iron sword (value: 10 - 10) + wait sword (value: 10 - 10) = 10 - 10
			foreach (var item in allEquipments)
			{
				foreach (var restriction in item.RestrictionsList)
				{
					if (restriction.Type != Restriction.Types.Type.UNIT_STAT)
					{
						continue;
					}

					UnitStatRestriction data = restriction.GetExtension( UnitStatRestriction.Ext);
					// Skips restrictions that have no random required value, or whose range is
					// exactly 0 to 0.
					if (!data.HasRequiredValueRandom ||
					    data.RequiredValueRandom.Min == 0 && data.RequiredValueRandom.Max == 0)
					{
						continue;
					}
					
					// The first range found for a stat is stored as it is.
					if (!result.TryGetValue(data.Stat, out IntRange value))
					{
						result[data.Stat] = data.RequiredValueRandom;
						continue;
					}

					// The range is widened: an existing 5-10 and a new 8-15 give 5-15.
					int min = Math.Min(value.Min, data.RequiredValueRandom.Min);
					int max = Math.Max(value.Max, data.RequiredValueRandom.Max);

					// The entry is replaced only when the range actually grew.
					if (min != value.Min || max != value.Max)
					{
						result[data.Stat] = new IntRange(min, max);
					}
				}
			}

			return result;
		}

		[CanBeNull]
		public IntRange GetGemstoneSlots() => GetGemstoneSlotsFromEquipments(GetEquipments());

		public static IntRange GetGemstoneSlotsFromEquipments(List<Equipment> allEquipments)
		{
			// The sentinels let the first valid range set both bounds; maxSlotsCount left at -1
			// means no equipment gave a usable range.
			int minSlotsCount = int.MaxValue, maxSlotsCount = -1;
			foreach (var item in allEquipments)
			{
				IntRange slotsRange = DataHelper.Gemstones.GetGemstoneSlotsRange(item);
				if (slotsRange == null)
				{
					continue;
				}

				if (maxSlotsCount < slotsRange.Max)
				{
					maxSlotsCount = slotsRange.Max;
				}

				if (minSlotsCount > slotsRange.Min)
				{
					minSlotsCount = slotsRange.Min;
				}
			}

			// With ranges 1-2 and 0-3 the result is 0-3; with no non-null ranges the result is
			// null.
			return maxSlotsCount == -1 ? null : new IntRange(minSlotsCount, maxSlotsCount);
		}

		/// <summary>
		/// The reward pack is parsed again on every call, so each getter gets a fresh list.
		/// </summary>
		private List<Equipment> GetEquipments() => RewardPackParser.GetEquipmentsFromRewardPack(Owner.GetRewardPackId());
	}
	
	public class RandomGemstoneGood : BaseRandomRewardImpl
	{
		public RandomGemstoneGood(RandomRewardGoodEntity owner) : base(owner)
		{
			
		}
		
		public override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			RandomResourcesInfoDialog randomGemstonesInfoDialog = Main.Instance.GuiManager.ShowDialog<RandomResourcesInfoDialog>();
			randomGemstonesInfoDialog.Init(new PurchaseGemstoneInfoProvider(Owner));
			// Called after Init so that the button is shown on a dialog that already has its data.
			randomGemstonesInfoDialog.ShowPurchaseButton();
			return randomGemstonesInfoDialog;
		}

		public override void PerformCompletePurchase()
		{
		}

		public override void NotifyAboutPortalPurchase()
		{
		}

		public override void NotifyAboutNormalPurchase()
		{
		}
	}
}
