/*
 * Turns a rewards offer into granted rewards and into the reward list shown on its pages, reading
 * the offer's rewards settings and state extensions throughout. The state holds a fixed reward
 * list and an optional selection list. Once RememberSelectedRewardIndex has recorded a chosen
 * index, ApplyOnLocation grants that chosen reward after the fixed ones. OnCreateOffer runs when
 * the offer is created: it raises OnCreatePremiumOffer for premium-display offers and, when
 * selectable packs are configured, installs a selection-aware purchase on the offer.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Sh.News;
using Sh.Offers;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Offer;
using Sh.Utils.Log;

namespace Sh.Offers.Logic {

  public class OfferRewardsLogic : IOfferLogic {
    private static OfferRewardsLogic _instance;

    /// <summary>
    /// Created on first access and reused afterwards; the constructor is private, so this property
    /// is the only way to obtain the logic.
    /// </summary>
    public static OfferRewardsLogic Instance {
      get {
        return _instance ?? (_instance = new OfferRewardsLogic());
      }
    }

    private OfferRewardsLogic() { }

    private static RewardsOffer GetSettingsExt(Offer offer) {
      return offer.Settings.GetExtension(RewardsOffer.Ext);
    }

    private static RewardsOfferState GetStateExt(Offer offer) {
      return offer.State.GetExtension(RewardsOfferState.Ext);
    }

    public bool IsDeadByCustomLogic(Offer offer) {
      return false;
    }

    public INewsMessage CreateNewsMessage(Offer offer, Notification notification, bool offerWasApplied) {
      return new OfferNewsMessage(offer, notification, offerWasApplied);
    }

    public void ApplyOnLocation(Offer offer) {
      RewardsOfferState state = GetStateExt(offer);
      ReadOnlyCollection<Reward> rewards = state.RewardsList;
      // Only offers whose display replaces a diamond id yield a shop good here. For those, the
      // grant is accompanied by one message per reward and the diamond animation; other offers get
      // their rewards silently.
      IShopGoodEntity shopGoodEntity = GetDiamondShopGoodToPlayAnimation(offer);
      if (shopGoodEntity != null) {
        foreach (var reward in rewards) {
          Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Payment.Got", Rewards.RewardsHelper.GetLocalizedFullName(reward)));
        }
        PaymentCommand.PlayDiamondsAnimation(shopGoodEntity, rewards);
      }
      RewardsManager.GiveWithoutCheck(rewards);
      // The chosen reward is granted only when an index was recorded and the settings list
      // selectable packs; the stored index is used directly into SelectionRewardsList.
      if (state.HasSelectedReward && !GetSettingsExt(offer).SelectableRewardPackIdsNullOrEmpty) {
        var selectedReward = new List<Reward>()
                             {state.SelectionRewardsList[state.SelectedReward]};
        RewardsManager.GiveWithoutCheck(selectedReward);
      }
    }

    private IShopGoodEntity GetDiamondShopGoodToPlayAnimation(Offer offer) {
      if (offer.Settings.Display.HasReplacedDiamondId) {
        return DataHelper.Shop.GetShopGoodWithDiamond(offer.Settings.Display.ReplacedDiamondId);
      }
      return null;
    }

    public IList<Reward> GetRewardsForUi(Offer offer, bool completed) {
      RewardsOfferState state = GetStateExt(offer);
      // For a completed offer with selectable packs, the chosen reward comes first and the fixed
      // rewards follow; e.g. fixed [A, B], selection [X, Y] and index 1 give [Y, A, B]. Otherwise
      // only the fixed list is returned.
      if (completed && !GetSettingsExt(offer).SelectableRewardPackIdsNullOrEmpty) {
        var rewards = new List<Reward>();
        rewards.Add(state.SelectionRewardsList[state.SelectedReward]);
        rewards.AddRange(state.RewardsList);
        return rewards;
      }
      return offer.State.GetExtension(RewardsOfferState.Ext).RewardsList;
    }

    public bool ShouldApplyImmediately() {
      return false;
    }

    public event Action<IOffer, PremiumReward> OnCreatePremiumOffer;

    public void ShowCustomInPage(Offer offer, OfferDescriptionPage page) {
      OfferWindowScheme scheme = offer.Settings.Display.OfferWindowScheme;
      page.SetDescription(scheme.DescriptionList);
      PremiumReward premiumReward = TryExtractPremium(offer);
      // For a premium offer, reward cells are filled only if at least one non-premium reward
      // exists, so a premium-only offer shows just its description.
      if (premiumReward != null) {
        List<Reward> rewardsWithoutPremium = GetRewardsForUi(offer, false)
                                           .Where(reward => reward.Type != Reward.Types.Type.PREMIUM_REWARD).ToList();
        if (rewardsWithoutPremium.Count > 0) {
          page.SetRewards(GetRewardsForUi(offer, false), scheme.RewardCellsList);
        }
      } else {
        page.SetRewards(GetRewardsForUi(offer, false), scheme.RewardCellsList);
      }
      // Pack ids that are rolled after purchase are shown as random items in the same reward cell
      // layout, and only when any are configured.
      ReadOnlyCollection<int> rewardsToRandom = GetSettingsExt(offer).RewardPackIdsGeneratedAfterPurchaseList;
      if (rewardsToRandom.Count > 0) {
        page.SetRandomItems(rewardsToRandom, scheme.RewardCellsList);
      }
    }

    public object[] GetOptionalTextParams(Offer offer) {
      return new object[0];
    }

    public PremiumReward TryExtractPremium(Offer offer) {
      // Only offers with the special premium display scheme can carry a premium. The first
      // PREMIUM_REWARD among the fixed rewards supplies the extension, and null is returned when
      // there is none.
      if (offer.Settings.Display.CustomSchemeType != Sh.Settings.OfferDisplay.Types.Type.SPECIAL_PREMIUM_DISPLAY) {
        return null;
      }
      Reward reward = GetRewardsForUi(offer, false).FirstOrDefault(r => r.Type == Reward.Types.Type.PREMIUM_REWARD);
      return reward == null? null : reward.GetExtension(PremiumReward.Ext);
    }

    public void OnCreateOffer(Offer offer) {
      PremiumReward premiumReward = TryExtractPremium(offer);
      // The event is raised only when a handler is subscribed.
      if(premiumReward != null && OnCreatePremiumOffer != null) {
        OnCreatePremiumOffer(offer, premiumReward);
      }
      RewardsOffer settings = GetSettingsExt(offer);
      if(!settings.SelectableRewardPackIdsNullOrEmpty) {
        // The custom purchase receives the state extension as it is at this moment.
        offer.SetCustomPurchase(new RewardsWithSelectionOfferPurchase(offer, GetStateExt(offer)));
      }
    }

    public void RememberSelectedRewardIndex(Offer offer, int index) {
      RewardsOfferState state = GetStateExt(offer);
      // Rather than being modified in place, the state extension is replaced with a new one that
      // keeps both reward lists and carries the index.
      offer.State.SetExtension(RewardsOfferState.Ext, new RewardsOfferState(state.RewardsList, state.SelectionRewardsList, index));
    }
  }

}
