/*
 * Asks a yes/no question about an incomplete squad. InitUnits and InitSpells set the texts and
 * choose the icon. The caller's OnYesNo gets true or false from the buttons, and Back counts as
 * No.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
	public class IncompleteSquadDialog : BaseDialog
	{
		[SerializeField]
		private Text _titleText;

		[SerializeField]
		private Text _infoText;

		[SerializeField]
		private Text _yesText;

		[SerializeField]
		private Text _noText;

		[SerializeField]
		private Image _icon;

		[SerializeField]
		private Sprite _unitsSprite;

		[SerializeField]
		private Sprite _spellsSprite;

		public Action<bool> OnYesNo;

		public void InitUnits(string title, string text, string yesText, string noText)
		{
			this.Init(title, text, yesText, noText);
			this._icon.sprite = this._unitsSprite;
		}

		public void InitSpells(string title, string text, string yesText, string noText)
		{
			this.Init(title, text, yesText, noText);
			this._icon.sprite = this._spellsSprite;
		}

		private void Init(string title, string text, string yesText, string noText)
		{
			this._titleText.text = title;
			this._infoText.text = text;
			this._yesText.text = yesText;
			this._noText.text = noText;
		}

		private void OnYesButton()
		{
			// The callback runs before Hide, since Hide clears it.
			if (this.IsCallbackAvailable())
			{
				this.OnYesNo(true);
			}
			this.Hide(false);
		}

		private void OnNoButton()
		{
			if (this.IsCallbackAvailable())
			{
				this.OnYesNo(false);
			}
			this.Hide(false);
		}

		public override bool IsHandleBackForbidden()
		{
			return false;
		}

		public override void HandleBack()
		{
			this.OnNoButton();
		}

		/// <summary>
		/// Clearing OnYesNo before hiding means each assigned callback fires at most once, even if
		/// a button or Back is triggered again.
		/// </summary>
		public override void Hide(bool immediate = false)
		{
			this.OnYesNo = null;
			base.Hide(immediate);
		}

		/// <summary>
		/// The dialog is modal only while a callback is waiting for an answer.
		/// </summary>
		public override bool IsModal()
		{
			return this.IsCallbackAvailable();
		}

		private bool IsCallbackAvailable()
		{
			return this.OnYesNo != null;
		}
	}
}
