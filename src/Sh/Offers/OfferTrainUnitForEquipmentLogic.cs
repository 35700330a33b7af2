/*
 * Implements an offer that raises one base stat of a chosen unit up to a target value held in the
 * offer, through one shared instance created on first access. The offer state holds the unit id,
 * equipment id and target stat value, and the settings name the stat; both are read as extensions
 * on every call rather than cached. IsDeadByCustomLogic decides whether the offer still makes
 * sense, and ApplyOnLocation performs the stat increase and restarts training of that stat.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.Units;
using Sh.Utils.Log;
using StoredItem = Sh.Storage.StoredItem;

namespace Sh.Offers
{
	public class OfferTrainUnitForEquipmentLogic : IOfferLogic
	{	
		private static OfferTrainUnitForEquipmentLogic _instance;
		
		private OfferTrainUnitForEquipmentLogic(){}
		
		public static OfferTrainUnitForEquipmentLogic Instance =>
			_instance ?? (_instance = new OfferTrainUnitForEquipmentLogic());

		public TrainUnitForEquipmentOfferState GetState(Offer offer)
		{
			return offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
		}

		public Unit GetUnit(Offer offer)
		{
			var state = GetState(offer);
			return Game.Instance.Location.Units.GetUnitById(state.UnitId);
		}
		
		/// <summary>
		/// Yields stored equipment items whose id matches the offer's equipment id; empty when none
		/// are in storage.
		/// </summary>
		public IEnumerable<StoredItem> GetItems(Offer offer)
		{
			var state = GetState(offer);
			return Game.Instance.Location.Storage.GetByItemType(ItemEntry.Types.Type.EQUIPMENT_ITEM)
				.Where(item => item.GetItemId() == state.EquipmentId);
		}
		
		public bool IsDeadByCustomLogic(Offer offer)
		{
			// The checks below read the current location's units and storage, so outside the
			// normal location the offer is never killed here.
			if (Game.IsNotOurNormalLocation())
			{
				return false;
			}
			
			var state = offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
			
			var unit = GetUnit(offer);
			if (unit == null || unit.InQueue || unit.IsChild() ||
			    unit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION)
			{
				Log.Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic no unit or in queue or deported or child");
				return true;
			}

			var settings = offer.Settings.GetExtension(TrainUnitForEquipmentOffer.Ext);
			// The target is built from the stat data so it can be compared directly against the
			// unit's base stat.
			var targetValue = ParameterValue.Create(DataHelper.StatData, settings.CheckedStat, state.EquipStatValue);
			var current = unit.GetStats().GetBase(settings.CheckedStat);

			if (current >= targetValue)
			{
				Log.Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic unit stat is greater than target");
				return true;
			}

			// The offer also dies when the unit is exactly one point short and its training cycle
			// on the same stat can complete, e.g. target 10, current 9, training that stat gives
			// dead.
			if (current.ExactInt() == targetValue.ExactInt() - 1 &&
			    unit.IsTraining() &&
			    unit.TrainInfo.Stat == settings.CheckedStat && unit.TrainInfo.CanCompeteTrainCycle)
			{
				Log.Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic unit is ready to complete training to target stat");
				return true;
			}
			
			// Otherwise the offer stays alive only while at least one matching item remains in
			// storage.
			return !GetItems(offer).Any();
		}

		public void ApplyOnLocation(Offer offer)
		{
			var state = offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
			var unit = GetUnit(offer);
			if (unit == null)
			{
				Log.Logger.Error("OfferTrainUnitForEquipmentLogic.ApplyOnLocation no unit");
				return;
			}
			
			var settings = offer.Settings.GetExtension(TrainUnitForEquipmentOffer.Ext);
			var targetValue = ParameterValue.Create(DataHelper.StatData, settings.CheckedStat, state.EquipStatValue);
			// Adds one point at a time, stopping early at the potential cap: base 7, target 10,
			// cap 8 gives 7 to 8, then the cap check breaks the loop.
			while (unit.GetStats().GetBase(settings.CheckedStat) < targetValue)
			{
				if (unit.GetStats().GetBase(settings.CheckedStat).RoundedInt() >= unit.Potential.Cap)
				{
					Log.Logger.Error("OfferTrainUnitForEquipmentLogic.ApplyOnLocation cap reached");
					break;
				}
				unit.GetStats().DeltaBase(settings.CheckedStat, 1);
			}

			// The base value has just changed, so an ongoing training of that same stat is
			// restarted.
			if (unit.IsTraining() && unit.TrainInfo.Stat == settings.CheckedStat)
			{
				unit.TrainInfo.Restart();
			}
		}

		public IList<Reward> GetRewardsForUi(Offer offer)
		{
			return new List<Reward>();
		}

		public bool ShouldApplyImmediately()
		{
			return true;
		}
	}
}
