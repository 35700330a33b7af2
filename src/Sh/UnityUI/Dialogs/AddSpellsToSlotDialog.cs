/*
 * Confirm-or-cancel dialog that runs callbacks supplied by the caller. Cancel hides the dialog
 * first and then calls its callback, while OK calls its callback before hiding.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;

namespace Sh.UnityUI.Dialogs
{
	public class AddSpellsToSlotDialog : BaseDialog
	{
		private Action _cancelCallback;

		private Action _closeDialogCallback;

		private Action _restoreDialogCallback;

		public void Init(Action cancelCallback, Action closeDialogcallback)
		{
			_cancelCallback = cancelCallback;
			_closeDialogCallback = closeDialogcallback;
		}

		public void OnCancelClick()
		{
			Hide(false);
			if (_cancelCallback != null)
			{
				_cancelCallback();
			}
		}

		public void OnOkClick()
		{
			if (_closeDialogCallback != null)
			{
				_closeDialogCallback();
			}
			Hide(true);
		}
	}
}
