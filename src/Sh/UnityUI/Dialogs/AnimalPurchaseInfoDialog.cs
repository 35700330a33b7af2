/*
 * Describes an animal for sale with a caption, description, icon and a purchase button, whose
 * price, look and visibility depend on the state of the good. Init stores the good and builds the
 * view through RefreshContent, which sets the animal's text and icon, then the button and price,
 * then restrictions and discount. The same refresh runs whenever the shop raises RefreshDiamonds,
 * which the dialog is subscribed to from Awake until OnDestroy. SetAnimal and SetCustomContent
 * first hide every purchase widget, so calling either on its own leaves a view with no button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;
using JetBrains.Annotations;
using Sh.Restrictions;
using Sh.Settings;
using Sh.UnityUI;
using Sh.ResourceLoading.Icons;
using Sh.Utils.Log;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs {
	public class AnimalPurchaseInfoDialog : BaseDialog, IPurchaseInfoDialog, IDialogWithBottomContent {
		[SerializeField]
		private BuyShopGoodEntityButton _purchaseButton;
		[SerializeField]
		private Text _caption;
		[SerializeField]
		private Text _description;
		[SerializeField]
		private Text _buttonText;
		[SerializeField]
		private Text _purchaseButtonText;
		[SerializeField]
		private Text _priceText;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private GameObject _throbber;
		[SerializeField]
		private Text _restrictionLabel;
		[SerializeField]
		private GameObject _discountContent;
		[SerializeField]
		private GameObject _saleContent;
		[SerializeField]
		private Text _discountLabel;
		[SerializeField]
		private RectTransform _customContentHolder;

		/// <summary>
		/// Stays null until Init. Both refresh methods return early while it is null.
		/// </summary>
		[CanBeNull]
		private IAnimalGoodEntity _animalGood;

		private void Awake() {
			ShopManager.RefreshDiamonds += RefreshContent;
		}

		private void OnDestroy() {
			ShopManager.RefreshDiamonds -= RefreshContent;
		}

		private void RefreshContent() {
			if (_animalGood == null) {
				return;
			}
			// SetAnimal hides all purchase widgets, so the lines after it turn the button and the
			// labels back on.
			SetAnimal(_animalGood.GetAnimal());
			_purchaseButton.gameObject.SetActive(true);
			// The button is greyed with the desaturate material when the good cannot be bought or
			// a diamond purchase is in progress, but it stays active.
			_purchaseButton.GetComponent<Image>().material = (_animalGood.CanBuy() && !ShopManager.DiamondPurchaseInProgress) ?
				Main.Instance.MaterialsCollection.DefaultUIMaterial :
				Main.Instance.MaterialsCollection.DesaturateMaterial;

			// A real-money purchase shows the purchase label and the price. Without one, only the
			// plain button text is shown.
			RealPurchase realPurchase = _animalGood.GetRealPurchase();
			_purchaseButtonText.gameObject.SetActive(realPurchase != null);
			_priceText.gameObject.SetActive(realPurchase != null);
			_buttonText.gameObject.SetActive(realPurchase == null);
			if (realPurchase != null) {
				_purchaseButtonText.text = Localization.Get(_animalGood.PurchaseButtonLid());
				_priceText.text = ShopManager.DiamondPrices.GetPrice(realPurchase);
			} else {
				_buttonText.text = Localization.Get(_animalGood.PurchaseButtonLid());
			}
			RefreshRestrictionsAndDiscount();
		}

		private void RefreshRestrictionsAndDiscount() {
			if (_animalGood == null) {
				return;
			}

			RestrictionsResult<string> restrictions = _animalGood.CheckRestrictions();
			// The restriction result is tested as a bool. When a restriction fails, the button is
			// replaced by the text of the first unmet restriction, and First throws if that
			// failing result carries no data.
			if (!restrictions) {
				_purchaseButton.gameObject.SetActive(false);
				_restrictionLabel.gameObject.SetActive(true);
				_restrictionLabel.text = restrictions.NotCompletedData.First();
			} else {
				_purchaseButton.gameObject.SetActive(true);
				_restrictionLabel.gameObject.SetActive(false);
			}

			string discount = _animalGood.GetLocalizedDiscount();
			// The discount and sale badges appear only when the restriction check passes and a
			// discount text exists.
			_discountContent.SetActive(restrictions && !string.IsNullOrEmpty(discount));
			_saleContent.SetActive(restrictions && !string.IsNullOrEmpty(discount));
			_discountLabel.text = discount;
		}

		public void Init(IAnimalGoodEntity animalGood) {
			_animalGood = animalGood;
			RefreshContent();
			// Runs after RefreshContent and hides the button for a good locked for sale. The next
			// call to RefreshRestrictionsAndDiscount then sets the button's visibility again from
			// the restriction check alone.
			_purchaseButton.gameObject.SetActive(_animalGood != null && !_animalGood.LockedForSale());
			RefreshRestrictionsAndDiscount();
		}

		public BuyShopGoodEntityButton GetPurchaseButton() {
			return _purchaseButton;
		}

		public void HideOnPurchase() {
			Hide(true);
		}

		private void HidePurchaseContent() {
			_discountContent.SetActive(false);
			_saleContent.SetActive(false);
			_purchaseButton.gameObject.SetActive(false);
			_purchaseButtonText.gameObject.SetActive(false);
			_priceText.gameObject.SetActive(false);
			_buttonText.gameObject.SetActive(false);
			_restrictionLabel.gameObject.SetActive(false);
		}

		public void SetAnimal(Animal animal) {
			HidePurchaseContent();
			AnimalShopGoodView shopView = animal.ShopView;
			// Without a shop view, the dialog logs the animal id and closes itself.
			if (shopView == null) {
				Logger.ErrorFormat("Wrong settings (Animal id: {0})", animal.Id);
				Hide(true);
				return;
			}
			_caption.text = Localization.Get(shopView.PurchaseHeaderLid);
			_description.text = Localization.Get(shopView.PurchaseDescriptionLid);
			_buttonText.text = Localization.Get(shopView.PurchaseButtonLid);
			// Reuses the RawIconLoader on this object or adds one. The throbber stays visible
			// until the load callback shows the icon.
			RawIconLoader loader = GetComponent<RawIconLoader>() ?? gameObject.AddComponent<RawIconLoader>();
			_icon.gameObject.SetActive(false);
			_throbber.SetActive(true);
			loader.Load(_icon, () => {
				_icon.gameObject.SetActive(true);
				_throbber.SetActive(false);
			}, animal.Icon);
		}

		public void SetCustomContent(Transform content) {
			HidePurchaseContent();
			// Passing false keeps the content's local position, rotation and scale under the
			// holder instead of keeping its world placement.
			content.SetParent(_customContentHolder, false);
		}

		public void SetCustomContentWithForceExpandWidth(Transform content) {
			Logger.Error("AnimalPurchaseInfoDialog.SetCustomContentWithForceExpandWidth not implemented");
		}
	}
}
