/*
 * Dialog that hosts one content panel, chosen by type from its serialized prefabs, and passes OK
 * clicks on to it; the content decides whether the close button shows and whether the dialog is
 * modal.
 */
using System.Linq;
using Sh.UnityUI.Dialogs.FlexibleDialog.Content;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.FlexibleDialog
{
	public class FlexibleContentDialog : BaseDialog
	{
		[SerializeField] private FlexibleContentBase[] _contents;
		[SerializeField] private Transform _contenRoot;
		[SerializeField] private Text _buttonText;
		[SerializeField] private GameObject _closeButton;

		private FlexibleContentBase _content;

		public T Init<T>() where T : FlexibleContentBase
		{
			// Only the exact runtime type matches, so a subclass of T is not found. With no match,
			// Init returns null and any earlier content stays.
			var source = _contents.FirstOrDefault(c => c.GetType() == typeof(T));
			if (source != null)
			{
				_content = Instantiate(source);
				var trans = _content.transform;
				trans.SetParent(_contenRoot, false);
				trans.localPosition = Vector3.zero;
				// BaseInit runs before Init returns, so the caller's own Init on the result can
				// already set the shared button text.
				_content.BaseInit(this, _buttonText);
				_closeButton.SetActive(_content.NeedShowCloseButton);
				return _content as T;
			}
			return null;
		}

		public void OnOkButtonClick()
		{
			if (_content != null)
				_content.OnOkButtonClick();
		}

		public void OnCloseButtonClick()
		{
			Hide(false);
		}

		public override bool IsModal()
		{
			return _content != null && _content.NeedLockBackgroundClick;
		}
	}
}
