/*
 * Flexible-dialog content for a player under attack: it hides the close button and makes the
 * dialog modal. On OK it reloads the scene with the under-attack reason instead of closing the
 * dialog.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.FlexibleDialog.Content
{
	public class PlayerUnderAttackContent : FlexibleContentBase
	{
		[SerializeField] private Image _icon;
		[SerializeField] private RawIconLoader _iconLoader;

		internal override bool NeedShowCloseButton
		{
			get { return false; }
		}

		internal override bool NeedLockBackgroundClick
		{
			get { return true; }
		}

		public void Init()
		{
			_buttonText.text = Localization.Get("LID.UnderAttack.Button");

			// Hidden until the castle icon finishes loading.
			_icon.gameObject.SetActive(false);
			_iconLoader.Load(_icon, () =>
			{
				_icon.gameObject.SetActive(true);
			}, "castle");
		}

		internal override void OnOkButtonClick()
		{
			Main.Instance.SceneController.Reload(ReloadReason.PlayerUnderAttack);
		}

	}
}
