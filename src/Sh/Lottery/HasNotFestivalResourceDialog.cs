/*
 * Dialog that builds a localized, paragraphed description and offers a festival rewarded ad from a
 * FestivalAdController, plus a shortcut to the global map. Init subscribes to the controller's
 * change event and sets up the icons; every change re-runs RefreshAdContent, and OnDestroy
 * unsubscribes.
 */
using Sh.Festivals;
using Sh.UnityUI;
using Sh.UnityUI.Dialogs.Components;
using Sh.UnityUI.GuiSystem;
using Scripts.UnityUI.Dialogs.AdminMessages;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.Lottery {
	public class HasNotFestivalResourceDialog : BaseDialog {

		[SerializeField] Text _messageHeader;
		[SerializeField] Text _simpleMessage;
		[SerializeField] RectTransform _descriptionContainer;
		[SerializeField] NewsParagraphView _paragraphPrefab;
		[SerializeField] RectTransform _adButton;
		[SerializeField] RectTransform _enableContent;
		[SerializeField] RectTransform _disableContent;
		[SerializeField] Image _resourceIcon;
		[SerializeField] Text _resourceValue;
		[SerializeField] Timer _timer;
		[SerializeField] Image _quantityResourceIcon;

		FestivalAdController _adController;

		public void Init(FestivalAdController adController) {
			_adController = adController;
			_adController.OnChanged += RefreshAdContent;

			_quantityResourceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetQuantityResourceSprite(_adController.RewardType);
			_quantityResourceIcon.preserveAspect = true;
			
			var message = Localization.Get("LID.LotteryHasNotResourceDialog.Description");

			ParagraphedMessageBuilder.BuildMessage(message, _messageHeader, _simpleMessage, _descriptionContainer, new System.Collections.Generic.List<NewsParagraphView>(), _paragraphPrefab);

			RefreshAdContent();
		}

		void RefreshAdContent() {
			// The button is greyed while the ad cannot be shown or is locked; the reward panel and
			// cooldown panel swap on CanShow alone.
			Desaturation.SetDesaturated(_adButton.gameObject, !_adController.CanShow || _adController.IsLocked);
			_enableContent.gameObject.SetActive(_adController.CanShow);
			_disableContent.gameObject.SetActive(!_adController.CanShow);

			if (_adController.CanShow) {
				_resourceIcon.sprite = Main.Instance.SpriteStorages.ResourceIcons.GetGameResourceSprite(_adController.RewardType);
				_resourceValue.text = "+" + StringUtils.FormatInt(_adController.RewardValue);
				_resourceIcon.preserveAspect = true;
			} else {
				// During cooldown the timer is re-initialized on every refresh, with its text
				// produced by OnAdCooldownTimer.
				_timer.Init(_adController.TimeToCanWatch, OnAdCooldownTimer);
			}
		}

		string OnAdCooldownTimer(int leftSeconds) {
			return DateUtils.FormatSeconds(leftSeconds, 2);
		}

		public void OnWatchClick() {
			// Checks run in order: locked, then cooldown, then ads enabled; the dialog hides only
			// when watching actually starts.
			if (_adController.IsLocked) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.WaitingServerAnswer"));
				return;
			}

			if (!_adController.CanShow) {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.CooldownNotification"));
				return;
			}

			if (_adController.AdsEnabled) {
				_adController.StartWatch();
				Hide(false);
			} else {
				Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.Shop.AdsChest.NotAvailable"));
			}
		}

		public void OnGoToMap() {
			Main.Instance.GuiManager.CloseActiveDialogs();
			Main.Instance.Session.TravelMap.ShowGlobalMap();
		}

		void OnDestroy() {
			// Matches the subscription in Init so a destroyed dialog is no longer refreshed.
			_adController.OnChanged -= RefreshAdContent;
		}
	}
}
