/*
 * Shows a diamond purchase good: an icon, a new-good marker and a store price string with a
 * loading throbber. The static ShopManager.RefreshDiamonds event redraws it from Awake to
 * OnDestroy. The background looks disabled while any diamond purchase is in progress. A non-zero
 * bonus diamond count replaces the default bonus view with a first-payment price view.
 */
using Sh.Settings;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class ShopGoodContentDiamond : ShopGoodContent<DiamondGoodEntity>
	{
		[SerializeField] private Image _diamondIcon;
		[SerializeField] private Image _newIcon;
		[SerializeField] private Text _priceLabel;
		[SerializeField] private GameObject _throbber;

		private ResourcesCollection _price;
		private bool _isNewShopGood;

		public override ShopGoodContentType GetShopGoodType()
		{
			return ShopGoodContentType.Diamond;
		}

		public override ShopGoodCommon.BackgroundStateView GetBackgroundState()
		{
			// Reads a global flag, so every diamond slot goes disabled together while a purchase
			// is in progress.
			return ShopManager.DiamondPurchaseInProgress ? ShopGoodCommon.BackgroundStateView.Disabled : ShopGoodCommon.BackgroundStateView.Default;
		}
		
		protected override void PrepareData(DiamondGoodEntity shopGood)
		{
			_isNewShopGood = shopGood.IsNewGood();
		}

		private void Awake()
		{
			// Subscribed for the object's whole lifetime, not per good, and removed in OnDestroy.
			ShopManager.RefreshDiamonds += OnRefreshDiamonds;
		}

		private void OnDestroy()
		{
			ShopManager.RefreshDiamonds -= OnRefreshDiamonds;
		}

		private void OnRefreshDiamonds()
		{
			RefreshContent();
			OnRefreshView();
		}

		public override void RefreshContent()
		{
			ShopGoodEntity.GetIconApplier().Apply(_diamondIcon, IconApplierOptions.Default.DisablePreserveAspect().UseAutoThrobber());

			_newIcon.gameObject.SetActive(_isNewShopGood);
			string priceString = ShopManager.DiamondPrices.GetPrice(ShopGoodEntity.GetRealPurchase());
			_priceLabel.text = priceString;
			// An empty price string means no price yet: the throbber shows in place of the label
			// until a refresh brings a non-empty string.
			if (priceString == string.Empty)
			{
				_throbber.gameObject.SetActive(true);
				_priceLabel.gameObject.SetActive(false);
			}
			else
			{
				_throbber.gameObject.SetActive(false);
				_priceLabel.gameObject.SetActive(true);
			}
		}

		public override void RefreshBonusView(ShopGoodBonusViewController bonusViewController)
		{
			int bonusDiamonds = ShopGoodEntity.GetBonusDiamonds();
			// With zero bonus the base behaviour is used; for example 100 bonus diamonds shows "+
			// " and the formatted 100 under the first-payment texts.
			if (bonusDiamonds == 0)
			{
				base.RefreshBonusView(bonusViewController);
			}
			else
			{
				bonusViewController.ShowPriceView(Localization.Get("LID.Offers.FirstPayment"), ResourceType.DIAMOND, bonusDiamonds, Localization.Get("LID.Offers.FirstPayment.Bonus"));
			}
		}

		public override string GetLocalizedName()
		{
			return ShopGoodEntity.GetLocalizedName();
		}

		public override string GetLocalizedLongDescription()
		{
			return string.Empty;
		}
	}
}
