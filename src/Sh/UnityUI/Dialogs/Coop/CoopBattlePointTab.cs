/*
 * A toggle-driven tab that shows or hides its content object. When switched on it runs a page
 * update on a component of type TPage taken from the content. Refresh reruns that update only
 * while the tab is on, and a state callback lets the holder restyle the tab.
 */
using Sh.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopBattlePointTab : MonoBehaviour
	{
		[SerializeField]
		private Text _captionLabel;
		[SerializeField]
		private Outline _captionOutline;
		[SerializeField]
		private Image _background;
		[SerializeField]
		private Toggle _toggle;
		[SerializeField]
		private GameObject _content;

		private Action _updatePageContent;

		protected void Awake()
		{
			if (_content != null)
			{
				// The tab starts off with its content hidden.
				_content.SetActive(false);
			}
			_toggle.isOn = false;
		}

		public void Select()
		{
			_toggle.isOn = true;
		}

		public void Refresh()
		{
			if (_toggle.isOn && _updatePageContent != null)
			{
				_updatePageContent();
			}
		}

		public void SetCaption(string text)
		{
			_captionLabel.text = text;
		}

		public void SetCaptionState(Color color, bool outline)
		{
			_captionLabel.color = color;
			_captionOutline.enabled = outline;
		}

		public void SetBackgroundState(Sprite background)
		{
			_background.sprite = background;
		}

		public void SetOnValueChangedHandler<TPage>(Action<TPage> handler, Action<bool> stateChangedHandler)
		{
			_updatePageContent = () =>
			{
				var page = _content.GetComponent<TPage>();
				if (page != null)
				{
					handler(page);
				}
			};
			// Old listeners are removed first, so calling this again replaces the handler instead
			// of stacking a second one.
			_toggle.onValueChanged.RemoveAllListeners();
			_toggle.onValueChanged.AddListener(value =>
			{
				if (_content.activeSelf != value)
				{
					_content.SetActive(value);
				}
				if (value)
				{
					// The content is activated before the page update runs, and the state callback
					// runs last, after the update.
					_updatePageContent();
				}
				stateChangedHandler(value);
			});
		}
	}
}
