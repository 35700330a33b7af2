/*
 * Sells a time-limited auto-clicker, either in the normal shop for in-game resources or in other
 * shops through the base purchase flow. Up to three price tiers come from the good's settings
 * extension and are built lazily into PurchaseDescription objects. Each tier pairs a resource
 * price, localization ids and a working time in seconds. In the normal shop, CompletePurchase
 * checks resources, deducts the tier price, notifies the server and adds the auto-clicker locally.
 * In other shops the first tier is the shown price, and the purchase action adds the auto-clicker.
 * Contract checks on an existing auto-clicker decide whether the good can be bought.
 */
using System.Linq;
using Sh.Checkers;
using Sh.Location.AutoClicker;
using Sh.ServerInteraction;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs;
using Sh.UnityUI.GuiSystem;
using Sh.UnityUI.Portal;
using static Sh.UnityUI.ShopGoodCommon;
using System;
using System.Collections.Generic;
using UnityEngine;
using AutoClicker = Sh.Location.AutoClicker.AutoClicker;
using BackgroundStateView = Sh.UnityUI.ShopGoodCommon.BackgroundStateView;

namespace Sh
{
	public class AutoClickerGoodEntity : BaseShopGoodEntity<AutoClickerGood, AutoClickerGoodEntity>,
		IAutoClickerViewHolder, IMiscGoodEntity
	{
		/// <summary>
		/// Read-only snapshot of one price tier. The parameterless constructor gives an empty
		/// price, empty ids and zero seconds for a missing tier.
		/// </summary>
		public class PurchaseDescription
		{
			private readonly ResourcesCollection _price;
			private readonly string _purchaseDescription;
			private readonly string _extendDescription;
			private readonly int _workingSeconds;

			public PurchaseDescription(AutoClickerPrice priceDescription)
			{
				_price = ResourcesCollection.CreateFromData(priceDescription.Price);
				_purchaseDescription = priceDescription.PurchaseLid;
				_extendDescription = priceDescription.ExtendLid;
				_workingSeconds = priceDescription.WorkingSeconds;
			}

			public PurchaseDescription()
			{
				_price = ResourcesCollection.CreateEmpty();
				_extendDescription = string.Empty;
				_purchaseDescription = string.Empty;
				_workingSeconds = 0;
			}

			public ResourcesCollection GetPrice()
			{
				return _price;
			}

			public string GetLocalizedPurchaseDescription()
			{
				return Localization.Get(_purchaseDescription);
			}

			public string GetLocalizedExtendDescription()
			{
				return Localization.Get(_extendDescription);
			}

			public int GetWorkingSeconds()
			{
				return _workingSeconds;
			}
		}

		private Settings.AutoClicker _autoClickerSettings;
		private string _icon;
		private string _portalIcon;

		private AutoClickerGoodEntity.PurchaseDescription _firstPurchaseDescription;
		private AutoClickerGoodEntity.PurchaseDescription _secondPurchaseDescription;
		private AutoClickerGoodEntity.PurchaseDescription _thirdPurchaseDescription;

		public AutoClickerGoodEntity()
		{
		}
		
		private void InitPriceDescription(int index, out PurchaseDescription result)
		{
			// A missing tier (no prices, or fewer entries than index + 1) yields an empty
			// description, so callers never get null. Example: with two prices, index 2 gives the
			// empty one.
			result = ShopGoodExtension.PricesNullOrEmpty || ShopGoodExtension.PricesList.Count <= index
				? new PurchaseDescription()
				: new PurchaseDescription(ShopGoodExtension.PricesList[index]);
		}

		private void LazyInit()
		{
			// The first tier doubles as the built flag; all three tiers are filled together on
			// first access.
			if (_firstPurchaseDescription != null)
				return;

			InitPriceDescription(0, out _firstPurchaseDescription);
			InitPriceDescription(1, out _secondPurchaseDescription);
			InitPriceDescription(2, out _thirdPurchaseDescription);
		}

		/// <summary>
		/// The settings are fetched once by id and cached; a null result is fetched again on the
		/// next access.
		/// </summary>
		Settings.AutoClicker AutoClickerSettings =>
			_autoClickerSettings ?? (_autoClickerSettings = DataHelper.AutoClicker.Get(ShopGoodExtension.AutoClickerId));

		private bool IsSpecialShop()
		{
			// Any shop that is not the normal shop counts as special, which selects the portal
			// type, dialog and price display.
			return !(GetShop() is NormalShop);
		}

		public override ShopGoodContentType GetShopGoodType()
		{
			return IsSpecialShop() ? ShopGoodContentType.PortalAutoClicker : ShopGoodContentType.Misc;
		}

		public override int GetCount() 
		{
			return 1;
		}

		protected override IPurchaseAction CreatePurchaseAction()
		{
			return new PurchaseAction(this);
		}

		protected override AutoClickerGood GetExtension(global::Sh.Settings.ShopGood shopGood)
		{
			return shopGood.GetExtension(AutoClickerGood.Ext);
		}

		/// <summary>
		/// The shown price is always the first tier's, and it is empty when no tiers exist.
		/// </summary>
		public override ResourcesCollection GetPrice()
		{
			return GetFirstPurchaseDescription().GetPrice();
		}
		
		public IEnumerable<IShopGoodBonusViewState> GetBonusViewStates()
		{
			List<IShopGoodBonusViewState> result = new List<IShopGoodBonusViewState>();
			AutoClicker item = GetExistsAutoClicker();
			// A countdown state is added only while the existing contract has seconds left; the
			// nothing state is always appended last.
			if (item != null && item.Contract.GetSecondsLeft() > 0)
			{
				result.Add(StateLeftTime.CreateForAutoClicker(() => item.Contract.GetSecondsLeft(), UIUtils.HexToColor("#11B901FF")));
			}
			
			result.Add(new StateNothing());
			return result;
		}

		public AutoClickerGoodEntity.PurchaseDescription GetFirstPurchaseDescription()
		{
			LazyInit();
			return _firstPurchaseDescription;
		}

		public AutoClickerGoodEntity.PurchaseDescription GetSecondPurchaseDescription()
		{
			LazyInit();
			return _secondPurchaseDescription;
		}

		public AutoClickerGoodEntity.PurchaseDescription GetThirdPurchaseDescription()
		{
			LazyInit();
			return _thirdPurchaseDescription;
		}

		public void CompletePurchase(AutoClickerGoodEntity.PurchaseDescription purchaseDescription)
		{
			// When resources are short, the checker shows its dialog and the method returns early;
			// TryPurchase is handed to the checker as a callback.
			CheckerCase case_ = CheckerCaseFactory.CreateForHasEnoughResources(purchaseDescription.GetPrice(), null);
			if (!ComplexChecker.CheckAndShowDialog(case_, new Action(TryPurchase)))
				return;
			
			// Order: the good is marked purchased, resources are reduced by the inverted price,
			// the server gets the good id and tier seconds, and the auto-clicker is added locally
			// with the same seconds; only then is completion reported.
			ShopManager.NewGoods.Purchased(this);

			Game.Instance.Location.OurResources.DeltaResources(purchaseDescription.GetPrice().Invert());
			AutoClickerCommands.SendBuy(GetId().AsInt(), purchaseDescription.GetWorkingSeconds());
			Game.Instance.Location.AutoClickers.Add(ShopGoodExtension.AutoClickerId, purchaseDescription.GetWorkingSeconds());

			ShopManager.ShopGoodPurchaseComplete(this);
		}

		public string GetLocalizedName()
		{
			return Localization.Get(AutoClickerSettings.NameLid);
		}

		public override bool HasInfoButton()
		{
			return false;
		}
		
		public string GetLocalizedLongDescription()
		{
			return string.Empty;
		}

		public string GetIconName()
		{
			return _icon ?? (_icon = AutoClickerSettings.Icon);
		}

		public string GetPortalIconName()
		{
			return _portalIcon ?? (_portalIcon = AutoClickerSettings.InfoIcon);
		}

		public string GetLocalizedPortalWorkingDuration()
		{
			// Reads the first tier field without calling LazyInit, so one of the tier getters or
			// GetPrice must have run first; 2 is passed to the formatter.
			return DateUtils.FormatSeconds(_firstPurchaseDescription.GetWorkingSeconds(), 2);
		}
		
		public override bool CanBuy()
		{
			if (!base.CanBuy())
				return false;
			
			// Beyond the base checks, special shops always allow buying, while the normal shop
			// needs a new, renewable or lapsed contract.
			return IsSpecialShop() || CanConcludeContract() || CanRenewContract() || CanRestoreContract();
		}

		public override bool ContainsResources(ResourceType resourceType)
		{
			return false;
		}

		public bool CanConcludeContract()
		{
			AutoClicker autoClicker = GetExistsAutoClicker();
			// No existing auto-clicker for this id means a first contract can be concluded.
			return autoClicker == null;
		}

		public bool CanRenewContract()
		{
			AutoClicker autoClicker = GetExistsAutoClicker();
			return autoClicker != null && autoClicker.Contract.CanRenew();
		}
		
		public bool CanRestoreContract()
		{
			AutoClicker autoClicker = GetExistsAutoClicker();
			// An existing auto-clicker whose contract is no longer active can be restored.
			return autoClicker != null && !autoClicker.Contract.IsActive();
		}

		protected override IPurchaseInfoDialog ShowDefaultPurchaseInfo()
		{
			if (IsSpecialShop())
			{
				AutoClickerPortalPurchaseInfoDialog portalDialog = Main.Instance.GuiManager.ShowDialog<AutoClickerPortalPurchaseInfoDialog>();
				portalDialog.Init(GetAutoClickerViewData());
				return portalDialog;
			}

			AutoClickerPurchaseInfoDialog dialog = Main.Instance.GuiManager.ShowDialog<AutoClickerPurchaseInfoDialog>();
			dialog.Init(this);
			return dialog;
		}
		
		protected override void SetPriceToPurchaseButton(BuyShopGoodEntityButton button)
		{
			// Only special shops get a price on the button, taken from the first resource entry of
			// the first tier.
			if (button != null && IsSpecialShop())
			{
				KeyValuePair<ResourceType, int> price = GetFirstPurchaseDescription().GetPrice().First();
                button.SetPrice(price.Key, price.Value);				
			}
		}

		public override void PreparePortalPriceView(PortalShopGoodPriceView priceView)
		{
			if (IsSpecialShop())
			{
				priceView.SetPrice(GetFirstPurchaseDescription().GetPrice());
			}
		}

		public BackgroundStateView GetBackgroundState()
		{
			return BackgroundStateView.Default;
		}

		public AutoClicker GetExistsAutoClicker()
		{
			return Game.Instance.Location.AutoClickers.GetExistsAutoClicker(ShopGoodExtension.AutoClickerId);
		}

		public Settings.AutoClicker GetAutoClickerData()
		{
			return AutoClickerSettings;
		}

		public AutoClickerGood GetGood()
		{
			return ShopGoodExtension;
		}

		public IAutoClickerGoodViewData GetAutoClickerViewData()
		{
			return new AutoClickerViewDataDefault(this);
		}

		private class PurchaseAction : global::Sh.PurchaseAction
		{
			private readonly AutoClickerGoodEntity _shopGood;

			public PurchaseAction(AutoClickerGoodEntity shopGood)
			{
				_shopGood = shopGood;
			}

			public override void SendPurchaseToServer() {}

			public override void ApplyChangesAfterPurchase()
			{
				// Normal-shop purchases already add the auto-clicker in CompletePurchase, so only
				// special shops add it here, using the first tier's seconds.
				if (!_shopGood.IsSpecialShop())
					return;

				Game.Instance.Location.AutoClickers.Add(_shopGood.ShopGoodExtension.AutoClickerId, _shopGood.GetFirstPurchaseDescription().GetWorkingSeconds());
			}
		}
	}
}
