/*
 * Flexible-dialog content telling the player they are available for attack: it sets a localized
 * message with the formatted time and the button label, loads the castle icon, and hides the
 * dialog on OK.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.FlexibleDialog.Content
{
	public class PlayerAvailableForAttackContent : FlexibleContentBase
	{
		[SerializeField] private Image _icon;
		[SerializeField] private RawIconLoader _iconLoader;
		[SerializeField] private Text _text;

		public void Init(int time)
		{
			_text.text = Localization.Get("LID.AvailableForAttack.Content",
					DateUtils.FormatSeconds(time, 2));

			_buttonText.text = Localization.Get("LID.AvailableForAttack.Button");

			// The icon stays hidden until the loader's callback runs.
			_icon.gameObject.SetActive(false);
			_iconLoader.Load(_icon, () =>
			{
				_icon.gameObject.SetActive(true);
			}, "castle");
		}

		internal override void OnOkButtonClick()
		{
			_baseDialog.Hide(false);
		}
	}
}
