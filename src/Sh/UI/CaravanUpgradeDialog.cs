/*
 * Shows the caravan's grade, its upgrade price, the diamond cost to finish at once and the upgrade
 * duration. Both buttons run the same check before acting: the resources still missing from the
 * price must fit in storage. If they don't, a storage-full message is shown and the dialog stays
 * open. If they do, the dialog hides and then calls the matching callback given to Init.
 */
using System;
using Sh.Settings;
using Sh.UnityUI;
using UnityEngine;

namespace Sh.UI
{
  using UnityEngine.UI;
  using Text = UnityEngine.UI.Text;

  class CaravanUpgradeDialog : BaseDialog
  {
    [SerializeField]
    private Text _levelValue;

    [SerializeField]
    PriceSlotsComponent _upgradePriceSlots;

    [SerializeField]
    PriceSlotsComponent _instantUpgradePriceSlots;

    [SerializeField]
    private Text _upgradeDurationValue;

    private Caravan _current;
    private Action _onInstanceClick;
    private Action _onUpgradeClick;

    public void Init(Caravan current, Action onInstantClick, Action onUpgradeClick)
    {
      _current = current;
      _onInstanceClick = onInstantClick;
      _onUpgradeClick = onUpgradeClick;

      _levelValue.text = current.Grade.ToString();
      ResourcesCollection price = ResourcesCollection.CreateFromData(_current.UpgradePrice);
      _upgradePriceSlots.Init(price);
      // The instant price is derived from the normal price and the upgrade time.
      _instantUpgradePriceSlots.Init(MoneyUtils.GetDiamondsToInstantUpgrade(price, _current.UpgradeTime));
      _upgradeDurationValue.text = DateUtils.FormatSeconds(_current.UpgradeTime, 2);
    }

    public void OnInstantUpgradeClick()
    {
      // Only the shortfall from the price is tested against storage space, not the whole price.
      ResourcesCollection insufficientPrice = Game.Instance.Location.OurResources.GetInsufficientResources(ResourcesCollection.CreateFromData(_current.UpgradePrice));
      if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(insufficientPrice))
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Items.Sell.Failed.StorageFull"));
        return;
      }

      Hide(false);
      if (_onInstanceClick != null)
        _onInstanceClick();
    }

    public void OnUpgradeClick()
    {
      ResourcesCollection insufficientPrice = Game.Instance.Location.OurResources.GetInsufficientResources(ResourcesCollection.CreateFromData(_current.UpgradePrice));
      if (!Game.Instance.Location.OurResources.HasEnoughPlaceForAllResources(insufficientPrice))
      {
        Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Items.Sell.Failed.StorageFull"));
        return;
      }

      Hide(false);
      if (_onUpgradeClick != null)
        _onUpgradeClick();
    }
  }
}
