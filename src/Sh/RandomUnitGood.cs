/*
 * Strategy for random unit rewards. It collects the generated units a reward pack can yield,
 * cached on first use, and reports the overall potential range across them; the unit info dialog
 * is initialised with the owner entity. Purchase steps do nothing here.
 */
using System.Collections.Generic;
using Sh.Checkers;
using Sh.Restrictions;
using Sh.Restrictions.Context;
using Sh.ServerInteraction;
using Sh.Settings;
using static Sh.Settings.Resources.Types;
using Sh.UnityUI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh
{
	public class RandomUnitGood : BaseRandomRewardImpl
	{
		public RandomUnitGood(RandomRewardGoodEntity owner) : base(owner) { }

		private List<GeneratedUnit> _allUnits;
		private IntRange _potentialRange;

		public override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			var dialog = Main.Instance.GuiManager.ShowDialog<RandomUnitInfoDialog>();

			dialog.Init(Owner);
			return dialog;
		}

		public override void PerformCompletePurchase()
		{ }

		public override void NotifyAboutPortalPurchase()
		{ }

		public override void NotifyAboutNormalPurchase()
		{ }

		public IntRange GetPotentialRange()
		{
			// Computed once and cached; the ??= pattern stores the range on the first call.
			return _potentialRange ?? (_potentialRange = GetPotentialRangeFromUnits(GetUnits()));
		}

		public IntRange GetPotentialRangeFromUnits(List<GeneratedUnit> units)
		{
			// An empty list logs an error and returns 0..0 instead of reading units[0].
			if (units.Count == 0)
			{
				Logger.Error("Units not found!");
				return new IntRange(0, 0);
			}

			// Seeds with the first unit, then widens: potentials 3..5 and 1..4 give 1..5.
			var min = units[0].Potential.Min;
			var max = units[0].Potential.Max;

			foreach (var unit in units)
			{
				if(min > unit.Potential.Min)
					min = unit.Potential.Min;

				if(max < unit.Potential.Max)
					max = unit.Potential.Max;
			}

			return new IntRange(min, max);
		}

		private List<GeneratedUnit> GetUnits()
		{
			if (_allUnits != null)
				return _allUnits;

			var rewardPack = DataHelper.RewardPacks.GetRewardPack(Owner.GetRewardPackId());
			if (rewardPack == null)
			{
				Logger.WarningFormat("Bad settings for shop good random unit: {0}", Owner.GetShopGoodId());
				// The empty list is cached, so the warning appears once per instance.
				_allUnits = new List<GeneratedUnit>();
				return _allUnits;
			}

			_allUnits = GetUnitsFromRewardPack(rewardPack.RewardPack);
			return _allUnits;
		}

		/// <summary>
		/// Same filtering as resource packs: hidden or restricted elements are skipped and nested
		/// or referenced packs are recursed into; each unit reward adds the generated unit for its
		/// random unit id.
		/// </summary>
		private static List<GeneratedUnit> GetUnitsFromRewardPack(RewardPack rewardPack)
		{
			var units = new List<GeneratedUnit>();
			foreach (var element in rewardPack.ElementsList)
			{
				if (element.HasHideInInfo && element.HideInInfo)
					continue;

				if (!element.RestrictionsNullOrEmpty && !new RestrictionsCollection(element.RestrictionsList).Check(RestrictionContext.Simple))
					continue;

				if (element.HasPack)
					units.AddRange(GetUnitsFromRewardPack(element.Pack));
				else if (element.HasPackRef)
					units.AddRange(GetUnitsFromRewardPack(DataHelper.RewardPacks.GetRewardPack(element.PackRef.PackId).RewardPack));
				else if (element.HasReward && element.Reward.Type == Reward.Types.Type.UNIT_REWARD)
				{
					var unitId = element.Reward.GetExtension(UnitReward.Ext).UnitRandom.UnitId;
					units.Add(DataHelper.GetGeneratedUnit(unitId));
				}
				else if (element.HasReward && element.Reward.Type != Reward.Types.Type.UNIT_REWARD)
					Logger.ErrorFormat("Wrong RandomUnitGood data: {0}", element.Reward.Type);
			}

			return units;
		}
	}
}
