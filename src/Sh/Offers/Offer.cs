/*
 * Wraps one offer's settings and server state together with an IOfferLogic strategy. Rewards,
 * death checks, application, text parameters and news messages are forwarded to that logic, and
 * display questions go to an OfferDisplay built on this instance. The purchase price, fake shop
 * good and news message are created lazily and cached. Purchases go through the default purchase
 * unless the logic's OnCreateOffer installs another through SetCustomPurchase. UpdateState accepts
 * only a state for the same offer and activation time.
 */
using System.Collections.Generic;
using Facebook.Unity;
using JetBrains.Annotations;
using Sh.News;
using Sh.Offers.Logic;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UnityUI.Offer;
using Sh.Utils.Log;

namespace Sh.Offers {
  public class Offer : IOffer, IOfferPageContent {
    private IShopGoodEntity _fakeShopGood;
    private INewsMessage _newsMessage;
    private readonly OfferDisplay _display;
    private readonly Settings.Offer _settings;
    private OfferState _state;
    private readonly IOfferLogic _logic;
    private RealPurchase _price;
    private IOfferPurchase _purchase;

    public Offer(Settings.Offer settings, OfferState state, IOfferLogic logic) {
      _logic = logic;
      _settings = settings;
      _state = state;
      _display = new OfferDisplay(this, _settings, _logic);
      // Starts with the shared default purchase; SetCustomPurchase may replace it later.
      _purchase = DefaultOfferPurchase.Instance;
    }

    public OfferState State {
      get {
        return _state;
      }
    }

    public Settings.Offer Settings {
      get {
        return _settings;
      }
    }

    public IList<Reward> GetRewardsForUi(bool completed) {
      return _logic.GetRewardsForUi(this, completed);
    }

    public bool IsDeadByCustomLogic() {
      return _logic.IsDeadByCustomLogic(this);
    }

    public bool ShouldAutoApply() {
      // The offer is auto-applied when the settings or the logic demand immediate application, and
      // otherwise exactly when no news message is configured.
      if(_settings.ShouldApplyImmediately || _logic.ShouldApplyImmediately()) {
        return true;
      }
      return !_settings.Display.HasNewsMessage;
    }

    public void Apply() {
      // Applying is refused away from the normal location, so the logic's ApplyOnLocation runs
      // only there.
      if(Game.IsNotOurNormalLocation()) {
        Logger.Error("Offer.Apply no location or visit");
        return;
      }
      _logic.ApplyOnLocation(this);
    }

    public int GetId() {
      return _settings.Id;
    }

    public int GetActivationTime() {
      // Returns 0 when the state has no activation time.
      return _state.HasActivateTime? _state.ActivateTime : 0;
    }

    public RealPurchase GetPurchase() {
      return _price ?? (_price = new RealPurchase(Settings.Purchase));
    }

    public string GetLocalizedPurchasePrice() {
      return ShopManager.DiamondPrices.GetPrice(GetPurchase());
    }

    public ProductsDidFinishedInfo GetProductInfo() {
      return ShopManager.DiamondPrices.GetProductInfo(GetPurchase());
    }

    public IShopGoodEntity GetFakeShopGood() {
      return _fakeShopGood ?? (_fakeShopGood = CreateFakeShopGood());
    }

    private IShopGoodEntity CreateFakeShopGood() {
      if(!_settings.Display.HasShopGood) {
        return null;
      }
      return new OfferShopGoodEntity(this, _settings.Display.ShopGood);
    }

    public INewsMessage GetNewsMessage(Notification notification, bool offerWasApplied) {
      // The message is cached from the first call, so later calls return it whatever arguments
      // they pass; a null result is not cached and is rebuilt on each call.
      return _newsMessage ?? (_newsMessage = CreateNewsMessage(notification, offerWasApplied));
    }

    private INewsMessage CreateNewsMessage(Notification notification, bool offerWasApplied) {
      if(!_settings.Display.HasNewsMessage) {
        return null;
      }
      return _logic.CreateNewsMessage(this, notification, offerWasApplied);
    }

    public bool CanDieByTime() {
      return _state.HasCompleteTime;
    }

    public int GetDeadTime() {
      return _state.CompleteTime;
    }

    /// <summary>
    /// The offer is dead once server time reaches the complete time plus the extra allowance: with
    /// complete time 1000 and extra 60, it is alive at 1059 and dead at 1060. Offers without a
    /// complete time never die by time.
    /// </summary>
    public bool IsDeadByTime(int additionalMaxTimeToLive) {
      return CanDieByTime() && !(_state.CompleteTime + additionalMaxTimeToLive > GameTime.ServerTime);
    }

    public bool IsOneShot() {
      // Requires both the setting and the one-shot A/B test to be on.
      return _settings.IsOneShot && Main.Instance.Session.ABTesting.OneShotOffer.IsOn();
    }

    public bool CanShowInDialog() {
      return _display.CanShow();
    }

    public bool CanAutoShowInDialog() {
      return _display.CanAutoShow();
    }

    public void ShowInDialog(OfferDescriptionPage page, bool autoShow) {
      _display.Show(page, autoShow);
    }

    public bool Equals(IOfferPageContent offer) {
      // Equality is by offer id only; content that is not an IOffer never matches.
      IOffer baseOffer = offer as IOffer;
      if(baseOffer == null) {
        return false;
      }
      return baseOffer.GetId() == GetId();
    }

    public void ShowInTab(OfferPageControlTab tab) {
      _display.Show(tab);
    }

    public OfferShopDiamondModifier GetShopDiamondModifier(int diamondId) {
      return _display.GetShopDiamondModifier(diamondId);
    }

    public string GetScreenIcon() {
      return _display.GetScreenIcon();
    }

    public bool NeedShowClanEmblem() {
      return false;
    }

    public string GetCloseConfirmIcon() {
      return _display.GetCloseConfirmIcon();
    }

    public object[] GetOptionalTextParams() {
      return _logic.GetOptionalTextParams(this);
    }

    public void SetCustomPurchase(IOfferPurchase purchase) {
      _purchase = purchase;
    }

    public IOfferPurchase GetCurrentPurchase() {
      return _purchase;
    }

    public void Purchase() {
      // Performs whichever purchase is current, passing the cached RealPurchase built from the
      // settings.
      _purchase.Perform(GetPurchase());
    }

    public void UpdateState(OfferState state) {
      // A replacement state must belong to the same offer and activation; otherwise the error is
      // logged and the old state is kept.
      if(state == null || state.OfferId != _state.OfferId || state.ActivateTime != _state.ActivateTime) {
        Logger.Error("Can not replace offer state");
        return;
      }
      _state = state;
    }

    [CanBeNull]
    public OfferAbTestElement.Types.Changes GetChanges(int abTestingClientValue) {
      // Returns the changes of the first A/B entry whose client value matches, or null when none
      // does.
      for(int i = 0; i < _settings.AbTestList.Count; i++) {
        OfferAbTestElement element = _settings.AbTestList[i];
        if(element.ClientValue == abTestingClientValue) {
          return element.Changes;
        }
      }
      return null;
    }
  }

}
