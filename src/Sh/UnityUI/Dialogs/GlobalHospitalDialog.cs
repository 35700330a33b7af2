/*
 * Shows the global healing dialog in one of two states, chosen by whether the session has the
 * healing-improvement feature. Owners of that feature see the premium-active title and message and
 * an OK button; everyone else sees the default text and a premium purchase button. The purchase
 * click tries to buy the shop's premium good, logs an error when none exists, and hides the dialog
 * either way.
 */
using Sh.Settings;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.Dialogs {
	public class GlobalHospitalDialog : BaseDialog {
		[SerializeField] private Text       _title;
		[SerializeField] private Text       _message;
		[SerializeField] private GameObject _okButton;
		[SerializeField] private GameObject _premiumButton;

		public void Init() {
			bool isPremium = Main.Instance.Session.Features.HasFeature(LocationFeature.Types.FeatureType.HEALING_IMPROVEMENT);
			_title.text = Localization.Get(isPremium
				? "LID.GlobalHealing.PremiumActiveTitle"
				: "LID.GlobalHealing.DefaultTitle");

			_message.text = Localization.Get(isPremium
				? "LID.GlobalHealing.PremiumActiveMessage"
				: "LID.GlobalHealing.DefaultMessage");

			_okButton.SetActive(isPremium);
			_premiumButton.SetActive(!isPremium);
		}

		public void OnPremiumButtonClick() {
			PremiumGoodEntity premiumGood = DataHelper.Shop.GetPremiumShopGoodEntity();
			if (premiumGood != null) {
				premiumGood.TryPurchase();
			} else {
				Logger.Error("Premium good are not found!");
			}
			Hide(false);
		}
	}
}
