/*
 * Toast view that shows a label, passes clicks to its owner, and reports its own destruction
 * through the hide callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class NotificationMessageView : MonoBehaviour
	{
		[SerializeField]
		private Text _label;

		Action _clickHandler;
		Action _hideHandler;

		public void Init(string text, Action clickHandler, Action hideHandler)
		{
			_label.text = text;
			_clickHandler = clickHandler;
			_hideHandler = hideHandler;
		}

		/// <summary>
		/// Destroys the toast. It also runs after a click; OnDestroy then fires the hide callback.
		/// </summary>
		public void OnEndAnimation()
		{
			if (_label != null)
				Destroy(gameObject);
		}

		public void OnClick()
		{
			if (_clickHandler != null)
			{
				_clickHandler();
				OnEndAnimation();
			}
		}

		protected void OnDestroy()
		{
			if (_hideHandler != null)
				_hideHandler();
		}
	}
}
