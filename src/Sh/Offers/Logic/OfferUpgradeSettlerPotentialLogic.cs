/*
 * Offers a settler a higher potential, and when applied sets the unit's potential to the one named
 * by the settings' target id. The offer dies once the unit is unavailable or its potential id has
 * reached the target, and ApplyOnLocation repeats that check before acting. It applies immediately
 * and grants no rewards, and its page shows the unit together with the target potential.
 */
using System.Collections.Generic;
using Sh.News;
using Sh.Offers.Logic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Dialogs.News.CustomNews;
using Sh.UnityUI.Offer;
using Sh.Units;
using Sh.Utils.Log;

namespace Sh.Offers.Logic {

  public class OfferUpgradeSettlerPotentialLogic : IOfferLogic {
    private static OfferUpgradeSettlerPotentialLogic _instance;

    public static OfferUpgradeSettlerPotentialLogic Instance {
      get {
        return _instance ?? (_instance = new OfferUpgradeSettlerPotentialLogic());
      }
    }

    private OfferUpgradeSettlerPotentialLogic() { }

    public bool IsDeadByCustomLogic(Offer offer) {
      if(Game.IsNotOurNormalLocation()) {
        return false;
      }
      Unit unit = GetUnit(offer);
      // This uses the same availability rule as the equipment-training offer: a missing, queued,
      // child or deported unit ends the offer.
      if(unit == null || unit.InQueue || unit.IsChild() || unit.GetMovement().GetMovementType() == UnitMovementStrategy.Type.DEPORTATION) {
        Logger.Log("OfferUpgradeSettlerPotentialLogic.IsDeadByCustomLogic no unit or in queue or deported or child");
        return true;
      }
      UpgradeSettlerPotentialOffer settings = GetSettings(offer);
      // Potential ids are compared by order: a unit whose id already equals or exceeds the target
      // (e.g. 3 against a target of 3) ends the offer.
      if(unit.Potential.Id >= settings.TargetPotentialId) {
        Logger.Log("OfferUpgradeSettlerPotentialLogic.IsDeadByCustomLogic unit has changed potential");
        return true;
      }
      return false;
    }

    private UpgradeSettlerPotentialOfferState GetState(Offer offer) {
      return offer.State.GetExtension(UpgradeSettlerPotentialOfferState.Ext);
    }

    private UpgradeSettlerPotentialOffer GetSettings(Offer offer) {
      return offer.Settings.GetExtension(UpgradeSettlerPotentialOffer.Ext);
    }

    private Unit GetUnit(Offer offer) {
      return Game.Instance.Location.Units.GetUnitById(GetState(offer).UnitId);
    }

    public INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied) {
      return new OfferUnitMessage(offer, notification, offerWasApplied);
    }

    public void ApplyOnLocation(Offer offer) {
      // Re-running the death check keeps the potential from being set on a missing unit or lowered
      // to the target. It returns false away from the normal location, where Offer.Apply has
      // already stopped.
      if(IsDeadByCustomLogic(offer)) {
        Logger.Error("OfferUpgradeSettlerPotentialLogic.ApplyOnLocation IsDeadByCustomLogic");
        return;
      }
      Unit unit = GetUnit(offer);
      Potential newPotential = DataHelper.GetPotential(GetSettings(offer).TargetPotentialId);
      // An unknown target id leaves the unit unchanged.
      if(newPotential == null) {
        Logger.Error("OfferUpgradeSettlerPotentialLogic.ApplyOnLocation new potential not found");
        return;
      }
      unit.SetPotential(newPotential);
    }

    public IList<Reward> GetRewardsForUi(Offer offer, bool completed) {
      return new List<Reward>();
    }

    public bool ShouldApplyImmediately() {
      return true;
    }

    public void ShowCustomInPage(Offer offer, OfferDescriptionPage page) {
      OfferWindowScheme scheme = offer.Settings.Display.OfferWindowScheme;
      Unit unit = GetUnit(offer);
      // The single description text is localized with the unit's name as its parameter; with any
      // other count, or with no unit, the raw descriptions are shown after a warning.
      if (scheme.DescriptionList.Count != 1 || unit == null) {
        Logger.WarningFormat("Wrong potential unit descriptions count or unit is null!");
        page.SetDescription(scheme.DescriptionList);
      } else {
        page.SetDescription(scheme.DescriptionList, new List<string> {
          Localization.Get(scheme.DescriptionList[0].Text, unit.UnitName)
        });
      }
      // This runs in both branches and takes the target potential id from the settings.
      page.SetUnitForIncreasePotential(unit, GetSettings(offer).TargetPotentialId);
    }

    public object[] GetOptionalTextParams(Offer offer) {
      return new object[0];
    }

    public void OnCreateOffer(Offer offer) { }
  }

}
