/*
 * Ready toggle button for a coop participant: it shows an active or an inactive sprite with a
 * label and forwards clicks to the handler set last.
 */
using System;
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop
{
	public class CoopChangeReadyStateButton : MonoBehaviour, ICoopChangeReadyStateButton
	{
		[SerializeField] private Sprite _activeStateButtonSprite;
		[SerializeField] private Sprite _inactiveStateButtonSprite;
		[SerializeField] private Image _buttonImage;
		[SerializeField] private Text _buttonLabel;
		[SerializeField] private Button _button;

		private Action _clickHandler;


		protected void Awake()
		{
			_button.onClick.AddListener(() =>
			{
				if (_clickHandler != null)
				{
					_clickHandler();
				}
			});
		}

		public void SetVisible(bool visible)
		{
			gameObject.SetActive(visible);
		}

		public void SetHandler(Action clickHandler)
		{
			_clickHandler = clickHandler;
		}

		public void SetDesaturated(bool desaturated)
		{
			Desaturation.SetEnabled(gameObject, desaturated);
			// Desaturating also drops the handler, so clicks do nothing until SetHandler is called
			// again; turning desaturation off does not restore it.
			if (desaturated)
			{
				_clickHandler = null;
			}
		}

		public void SetReady(bool state, string text)
		{
			_buttonImage.sprite = state ? _activeStateButtonSprite : _inactiveStateButtonSprite;
			_buttonLabel.text = text;
		}
	}
}
