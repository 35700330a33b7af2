/*
 * Result dialog showing the buff and the debuff that were picked, each with an icon that loads
 * behind a throbber, plus a close button. Its members are explicit implementations of
 * ICoopChooseModifierResultView, so callers reach them only through that interface. Close hides
 * the dialog, while the stored close callback runs from OnDestroy when Unity destroys the object.
 */
using System;
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopChooseModifierResultDialog : BaseDialog, ICoopChooseModifierResultView
	{
		[SerializeField] private Text _titleLabel;
		[SerializeField] private Image _buffImage;
		[SerializeField] private GameObject _buffThrobber;
		[SerializeField] private Text _buffNameLabel;
		[SerializeField] private Image _debuffImage;
		[SerializeField] private GameObject _debuffThrobber;
		[SerializeField] private Text _debuffNameLabel;
		[SerializeField] private Button _closeButton;
		[SerializeField] private Text _closeButtonLabel;

		private Action _closeButtonClickHandler;
		private Action _closeCallback;


		protected void Awake()
		{
			_buffImage.enabled = false;
			_buffThrobber.SetActive(true);
			_debuffImage.enabled = false;
			_debuffThrobber.SetActive(true);

			// The listener reads the handler at click time, so SetCloseButton can be called after
			// Awake; clicks do nothing while no handler is set.
			_closeButton.onClick.AddListener(() =>
			{
				if (_closeButtonClickHandler != null)
				{
					_closeButtonClickHandler();
				}
			});
		}

		void ICoopChooseModifierResultView.SetCloseCallback(Action closeCallback)
		{
			_closeCallback = closeCallback;
		}

		void ICoopChooseModifierResultView.SetTitle(string text)
		{
			_titleLabel.text = text;
		}

		void ICoopChooseModifierResultView.SetBuff(string name, string icon)
		{
			// Resetting the image and the throbber first means a second call shows the throbber
			// again until the new icon's load callback runs.
			_buffImage.enabled = false;
			_buffThrobber.SetActive(true);
			RawIconLoader.Load(_buffImage, icon, () =>
			{
				_buffImage.enabled = true;
				_buffThrobber.SetActive(false);
			});
			_buffNameLabel.text = name;
		}

		void ICoopChooseModifierResultView.SetDebuff(string name, string icon)
		{
			_debuffImage.enabled = false;
			_debuffThrobber.SetActive(true);
			RawIconLoader.Load(_debuffImage, icon, () =>
			{
				_debuffImage.enabled = true;
				_debuffThrobber.SetActive(false);
			});
			_debuffNameLabel.text = name;
		}

		void ICoopChooseModifierResultView.SetCloseButton(string text, Action clickHandler)
		{
			_closeButtonLabel.text = text;
			_closeButtonClickHandler = clickHandler;
		}

		void ICoopChooseModifierResultView.Close()
		{
			Hide(false);
		}

		protected void OnDestroy()
		{
			if (_closeCallback != null)
			{
				_closeCallback();
			}
		}
	}
}
