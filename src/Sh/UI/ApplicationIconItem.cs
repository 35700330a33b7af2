/*
 * A selectable list entry that shows an application icon. Init stores the icon name and asks the
 * RawIconLoader to fill the Image; when loading finishes, the throbber is hidden and the image is
 * shown. The write-only properties resize the icon container or toggle the frame, check mark and
 * label. OnClickHandler forwards clicks to OnClick when it is set.
 */
using System;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	public class ApplicationIconItem : MonoBehaviour
	{
		[SerializeField] private Text _text;
		[SerializeField] private Image _applicationIconIos;
		[SerializeField] private RawIconLoader _applicationIconLoader;
		[SerializeField] private GameObject _check;
		[SerializeField] private GameObject _frame;
		[SerializeField] private GameObject _iconContainer;
		[SerializeField] private GameObject _throbber;

		private Texture _iconTexture;
		public string IconName { get; private set; }
		public Action OnClick;

		public float Scale
		{
			set
			{
				_iconContainer.transform.localScale = new Vector3(value, value, 1);
			}
		}

		public bool Select
		{
			set
			{
				_frame.SetActive(value);
			}
		}

		public bool Check
		{
			set
			{
				_check.SetActive(value);
			}
		}

		public string Text
		{
			set
			{
				_text.text = value;
			}
		}

		public void Init(string icon)
		{
			IconName = icon;
			// A null or empty icon name falls back to loading "icon1", while IconName keeps the
			// value as passed.
			_applicationIconLoader.Load(_applicationIconIos, () =>
			{
				_throbber.SetActive(false);
				_applicationIconIos.gameObject.SetActive(true);
			}, "" + (string.IsNullOrEmpty(icon) ? "icon1" : icon));
		}

		public void OnClickHandler()
		{
			if (OnClick != null)
			{
				OnClick();
			}
		}
	}
}
