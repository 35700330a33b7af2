/*
 * Label with an optional icon; the one-argument Init changes only the text and leaves whatever
 * sprite the image already shows.
 */
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class LabelWithIcon : MonoBehaviour
	{
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Text _label;

		public void Init(string localizedMessage, IIconApplier icon)
		{
			icon.Apply(_icon);
			_label.text = localizedMessage;
		}
		
		public void Init(string localizedMessage)
		{
			_label.text = localizedMessage;
		}
	}
}
