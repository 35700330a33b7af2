/*
 * Price-style button whose icon, label text and click handler are all set from outside.
 */
using System;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class CustomButton : MonoBehaviour
	{
		[SerializeField]
		private Text _price;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private Button _button;
		public void SetIcon(IIconApplier iconApplier)
		{
			iconApplier.Apply(_icon);
		}
		
		public void SetLabel(string localizedMessage)
		{
			_price.text = localizedMessage;
		}
		
		/// <summary>
		/// Clears every earlier listener first, so repeated calls leave at most one handler.
		/// Passing null leaves the button with no handler.
		/// </summary>
		public void SetOnClickAction(Action onClick)
		{
			_button.onClick.RemoveAllListeners();
			if (onClick != null)
			{
				_button.onClick.AddListener(() => { onClick(); });
			}
		}
	}
}
