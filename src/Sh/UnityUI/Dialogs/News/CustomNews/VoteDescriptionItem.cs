/*
 * Displays a voting variant's localized title and description with its big icon; the icon loads
 * through a lazily added RawIconLoader while a throbber shows.
 */
using System;
using Sh.ResourceLoading.Icons;
using Sh.Settings;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;
using Object = UnityEngine.Object;

namespace Sh.UnityUI.Dialogs.News.CustomNews {
	public class VoteDescriptionItem : MonoBehaviour {
		[SerializeField]
		private Image _image;

		[SerializeField]
		private Text _title;

		[SerializeField]
		private GameObject _throbber;

		[SerializeField]
		private Text _description;

		private RawIconLoader _iconLoader;
		private VoteVariant _variantData;

		/// <summary>
		/// Must be called before anything displays, since Refresh reads _variantData directly.
		/// </summary>
		public void SetVariantData(VoteVariant data) {
			_variantData = data;
			Refresh();
		}

		private void Refresh() {
		    _title.text = Localization.Get(_variantData.Title);

            _description.text = Localization.Get(_variantData.Description);

			_throbber.SetActive(true);
            _image.gameObject.SetActive(false);

			GetIconLoader()
				.Load(_image, OnHeaderImageLoaded, _variantData.BigIcon);
		}

		private void OnHeaderImageLoaded() {
			_image.gameObject.SetActive(true);
			_throbber.SetActive(false);
		}

		/// <summary>
		/// Added on first use and reused, so repeated SetVariantData calls do not add more loader
		/// components.
		/// </summary>
		private RawIconLoader GetIconLoader() {
			return _iconLoader ?? (_iconLoader = gameObject.AddComponent<RawIconLoader>());
		}
	}
}
