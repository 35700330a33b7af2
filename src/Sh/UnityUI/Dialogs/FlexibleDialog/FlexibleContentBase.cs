/*
 * Base for content hosted by FlexibleContentDialog. By default the close button shows, the dialog
 * is not modal and OK does nothing; BaseInit supplies the host dialog and its shared button label.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.FlexibleDialog
{
	public class FlexibleContentBase : MonoBehaviour
	{
		protected BaseDialog _baseDialog;
		protected Text _buttonText;

		internal virtual bool NeedShowCloseButton
		{
			get { return true; }
		}

		internal virtual bool NeedLockBackgroundClick
		{
			get { return false; }
		}

		internal void BaseInit(BaseDialog dialog, Text buttonText)
		{
			_baseDialog = dialog;
			_buttonText = buttonText;
		}

		internal virtual void OnOkButtonClick()
		{
		}
	}
}
