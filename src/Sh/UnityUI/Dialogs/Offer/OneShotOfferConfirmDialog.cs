/*
 * Shows a confirmation before a one-shot offer is closed, with the offer's close-confirm icon, or
 * the "Donald" icon name when that is empty. The image stays hidden until loading finishes.
 * Confirming hides the dialog, completes the offer and then runs the caller's callback; going back
 * only hides it.
 */
using System;
using Sh.Offers;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Offer
{
	public class OneShotOfferConfirmDialog : BaseDialog
	{
		[SerializeField]
		private Image _image;

		private Action _onConfirm;
		private IOffer _offer;

		public void Init(Action onConfirm, IOffer offer)
		{
			_offer = offer;
			string iconName = string.IsNullOrEmpty(offer.GetCloseConfirmIcon()) ? "Donald" : offer.GetCloseConfirmIcon();
			_onConfirm = onConfirm;
			_image.gameObject.SetActive(false);
			RawIconLoader.Load(_image, iconName, () => {
				_image.preserveAspect = true;
				_image.gameObject.SetActive(true);
			});
		}

		public void OnCloseClick()
		{
			Hide();
			Main.Instance.Session.Offers.CompleteOffer(_offer);
			_onConfirm();
		}

		public void OnBackClick()
		{
			Hide();
		}
	}
}
