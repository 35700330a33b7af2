/*
 * Bottom block for a dialog that shows a label with an icon and either a built-in button or a
 * button supplied by the caller. Init sets the label and stores the click callback,
 * ShowButtonBlock toggles the button area as one unit, and SetCustomButton swaps the built-in
 * button for another.
 */
using System;
using Sh.UI;
using Sh.UI.Helpers;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs
{
	public class CustomBottomRelicContent : MonoBehaviour
	{
		[SerializeField]
		private LabelWithIcon _labelWithIcon;
		[SerializeField]
		private Button _button;
		[SerializeField]
		private RectTransform _gradientBlock;
		[SerializeField]
		private RectTransform _buttonHolder;

		private Action _clickCallback;
		
		public void Init(string localizedMessage, IIconApplier iconApplier, Action onClickCallback = null)
		{
			_labelWithIcon.Init(localizedMessage, iconApplier);
			_clickCallback = onClickCallback;
		}

		public void ShowButtonBlock(bool enabled)
		{
			_button.gameObject.SetActive(enabled);
			_gradientBlock.gameObject.SetActive(enabled);
			_buttonHolder.gameObject.SetActive(enabled);
		}
		
		/// <summary>
		/// Hides the built-in button and reparents the given one into the holder without keeping
		/// its world position, so it takes the holder's layout. The gradient is turned on, but the
		/// holder's own active state is left unchanged.
		/// </summary>
		public void SetCustomButton(Transform button)
		{
			_button.gameObject.SetActive(false);
			button.SetParent(_buttonHolder,false);
			button.gameObject.SetActive(true);
			_gradientBlock.gameObject.SetActive(true);
		}

		/// <summary>
		/// Does nothing when Init received no callback.
		/// </summary>
		public void OnClick()
		{
			if(_clickCallback != null)
				_clickCallback();
		}
	}
}
