/*
 * Keeps a train-unit-for-equipment offer alive only while it still applies, and when applied
 * raises one unit's checked base stat to the value tied to an equipment item. The state names the
 * unit, the equipment id and the stat value, and the settings name the stat to check.
 * IsDeadByCustomLogic and ApplyOnLocation both build the same target ParameterValue from these.
 * The offer reports that it applies immediately and grants no rewards.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.News;
using Sh.Offers.Logic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.Storage;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.Offer;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.Offers.Logic {

  public class OfferTrainUnitForEquipmentLogic : IOfferLogic {
    private static OfferTrainUnitForEquipmentLogic _instance;

    public static OfferTrainUnitForEquipmentLogic Instance {
      get {
        return _instance ?? (_instance = new OfferTrainUnitForEquipmentLogic());
      }
    }

    private OfferTrainUnitForEquipmentLogic() { }

    private TrainUnitForEquipmentOfferState GetState(Offer offer) {
      return offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
    }

    private Unit GetUnit(Offer offer) {
      return Game.Instance.Location.Units.GetUnitById(GetState(offer).UnitId);
    }

    private IEnumerable<StoredEquipment> GetItems(Offer offer) {
      return Game.Instance.Location.Storage.Equipments
                .Where(item => item.GetItemId() == GetState(offer).EquipmentId);
    }

    public bool IsDeadByCustomLogic(Offer offer) {
      // Away from the normal location the offer is never judged dead here; the checks below read
      // units and storage from Game.Instance.Location.
      if(Game.IsNotOurNormalLocation()) {
        return false;
      }
      TrainUnitForEquipmentOfferState state = offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
      Unit unit = GetUnit(offer);
      // The offer dies once the unit is missing, queued, a child or being deported.
      if(unit == null || unit.InQueue || unit.IsChild() || unit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION) {
        Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic no unit or in queue or deported or child");
        return true;
      }
      TrainUnitForEquipmentOffer settings = offer.Settings.GetExtension(TrainUnitForEquipmentOffer.Ext);
      // The target is built from stat data for the checked stat and the stat value stored with the
      // offer; the unit's base value, not its total, is compared against it.
      ParameterValue targetValue = ParameterValue.Create(DataHelper.StatData, settings.CheckedStat, state.EquipStatValue);
      ParameterValue currentValue = unit.GetStats().GetBase(settings.CheckedStat);
      if(currentValue >= targetValue) {
        Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic unit stat is greater than target");
        return true;
      }
      // The offer is also dead when the base is exactly one below the target (e.g. 9 against 10)
      // while the unit is training this same stat and its train cycle can complete.
      if(currentValue.ExactInt() == targetValue.ExactInt() - 1 &&
         unit.IsTraining() && unit.TrainInfo.Stat == settings.CheckedStat &&
         unit.TrainInfo.CanCompeteTrainCycle) {
        Logger.Log("OfferTrainUnitForEquipmentLogic.IsDeadByCustomLogic unit is ready to complete training to target stat");
        return true;
      }
      // Otherwise the offer lives only while storage holds at least one equipment item with the
      // state's equipment id.
      return !GetItems(offer).Any();
    }

    public INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied) {
      return new OfferUnitMessage(offer, notification, offerWasApplied);
    }

    public void ApplyOnLocation(Offer offer) {
      TrainUnitForEquipmentOfferState state = offer.State.GetExtension(TrainUnitForEquipmentOfferState.Ext);
      Unit unit = GetUnit(offer);
      if(unit == null) {
        Logger.Error("OfferTrainUnitForEquipmentLogic.ApplyOnLocation no unit");
        return;
      }
      TrainUnitForEquipmentOffer settings = offer.Settings.GetExtension(TrainUnitForEquipmentOffer.Ext);
      ParameterValue targetValue = ParameterValue.Create(DataHelper.StatData, settings.CheckedStat, state.EquipStatValue);
      // Raises the base by one per step until it reaches the target, stopping at the potential
      // cap: with base 7, target 10 and cap 9, the base goes 7, 8, 9 and stops at 9.
      while(unit.GetStats().GetBase(settings.CheckedStat) < targetValue) {
        if(unit.GetStats().GetBase(settings.CheckedStat).RoundedInt() >= unit.Potential.Cap) {
          Logger.Error("OfferTrainUnitForEquipmentLogic.ApplyOnLocation cap reached");
          break;
        }
        unit.GetStats().DeltaBase(settings.CheckedStat, 1);
      }
      // A running training of this same stat is restarted after the base has changed.
      if(unit.IsTraining() && unit.TrainInfo.Stat == settings.CheckedStat) {
        unit.TrainInfo.Restart();
      }
    }

    public IList<Reward> GetRewardsForUi(Offer offer, bool completed) {
      return new List<Reward>();
    }

    public bool ShouldApplyImmediately() {
      // Returning true makes Offer.ShouldAutoApply report true regardless of the news settings.
      return true;
    }

    public void ShowCustomInPage(Offer offer, OfferDescriptionPage page) {
      Unit unit = GetUnit(offer);
      // Only the first matching stored item is shown; it is null when storage holds none.
      StoredEquipment storedEquipment = GetItems(offer).FirstOrDefault();
      TrainUnitForEquipmentOfferState state = GetState(offer);
      page.SetUnitForUpgrade(unit, storedEquipment, state.EquipStatValue, offer.Settings.Display.OfferWindowScheme.DescriptionList);
    }

    public object[] GetOptionalTextParams(Offer offer) {
      // Supplies the unit's name as the text parameter for the offer's localized texts.
      return new string[] { GetUnit(offer).UnitName };
    }

    public void OnCreateOffer(Offer offer) { }
  }

}
