/*
 * Implements an offer that moves a unit to the potential whose id is set in the offer settings,
 * through one shared instance created on first access. The unit id comes from the offer state
 * extension and the target potential id from the settings extension. ApplyOnLocation reruns
 * IsDeadByCustomLogic first, so the potential is set only while the unit is found, eligible and
 * its potential id is still below the target.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.Offers
{
	public class OfferUpgradeSettlerPotentialLogic : IOfferLogic
	{
		private static OfferUpgradeSettlerPotentialLogic _instance;
		
		private OfferUpgradeSettlerPotentialLogic(){}
		
		public static OfferUpgradeSettlerPotentialLogic Instance =>
			_instance ?? (_instance = new OfferUpgradeSettlerPotentialLogic());
		
		public bool IsDeadByCustomLogic(Offer offer)
		{
			if (Game.IsNotOurNormalLocation())
			{
				return false;
			}
			
			var unit = GetUnit(offer);
			if (unit == null || unit.InQueue || unit.IsChild() ||
			    unit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION)
			{
				Log.Logger.Log("OfferUpgradeSettlerPotentialLogic.IsDeadByCustomLogic no unit or in queue or deported or child");
				return true;
			}

			var settings = GetSettings(offer);

			// Ids compare numerically, so any potential at or above the target counts as done,
			// e.g. current 3, target 3 gives dead.
			if (unit.Potential.Id >= settings.TargetPotentialId)
			{
				Log.Logger.Log("OfferUpgradeSettlerPotentialLogic.IsDeadByCustomLogic unit has changed potential");
				return true;
			}
			
			return false;
		}

		private UpgradeSettlerPotentialOfferState GetState(Offer offer)
		{
			return offer.State.GetExtension(UpgradeSettlerPotentialOfferState.Ext);
		}

		public UpgradeSettlerPotentialOffer GetSettings(Offer offer)
        {
			return offer.Settings.GetExtension(UpgradeSettlerPotentialOffer.Ext);
        }

		public Unit GetUnit(Offer offer)
		{
			var state = GetState(offer);
			return Game.Instance.Location.Units.GetUnitById(state.UnitId);
		}


		public void ApplyOnLocation(Offer offer)
		{
			if (IsDeadByCustomLogic(offer))
			{
				Log.Logger.Error("OfferUpgradeSettlerPotentialLogic.ApplyOnLocation IsDeadByCustomLogic");
				return;
			}
			
			var unit = GetUnit(offer);

			var settings = GetSettings(offer);
			
			// If the data has no potential with the target id, the unit is left unchanged and an
			// error is logged.
			var newPotential = DataHelper.GetPotential(settings.TargetPotentialId);
			if (newPotential == null)
			{
				Log.Logger.Error("OfferUpgradeSettlerPotentialLogic.ApplyOnLocation new potential not found");
				return;
			}

			unit.SetPotential(newPotential);
		}

		/// <summary>
		/// This offer shows no rewards; each call returns a new empty list.
		/// </summary>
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
