/*
 * Dialog that shows a stored present's icon, name and short and long descriptions through its view
 * interface. The icon starts hidden behind a throbber. Each SetIcon call hides the icon again
 * until the raw icon finishes loading, then shows it with its aspect preserved and turns the
 * throbber off.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class StoredPresentDescriptionDialog : BaseDialog, IStoredPresentDescriptionView
	{
		[SerializeField] private Image _icon;
		[SerializeField] private GameObject _throbber;
		[SerializeField] private Text _nameLabel;
		[SerializeField] private Text _shortDescriptionLabel;
		[SerializeField] private Text _longDescriptionLabel;
		
		protected void Awake()
		{
			_throbber.SetActive(true);
			_icon.enabled = false;
		}
		
		public void SetIcon(string iconName)
		{
			// Hiding first prevents the previous sprite from showing while the new one loads; the
			// throbber is not turned back on here.
			_icon.enabled = false;
			RawIconLoader.Load(_icon, iconName, () =>
			{
				_icon.enabled = true;
				_icon.preserveAspect = true;
				_throbber.SetActive(false);
			});
		}

		public void SetName(string localizedName)
		{
			_nameLabel.text = localizedName;
		}

		public void SetShortDescription(string localizedShortDescription)
		{
			_shortDescriptionLabel.text = localizedShortDescription;
		}

		public void SetLongDescription(string localizedLongDescription)
		{
			_longDescriptionLabel.text = localizedLongDescription;
		}
	}
}
