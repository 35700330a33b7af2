/*
 * A language list entry. Init shows the locale's native name, starts unchecked, and wires its
 * button to pass that locale back through the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
	class LanguageItem : MonoBehaviour
	{
		[SerializeField] private Text _title;
		[SerializeField] private GameObject _check;
		[SerializeField] private Button _button;
		[SerializeField] private Image _back;
		[SerializeField] private Sprite _selectedSprite;


		private Locale Locale { get; set; }

		public void Init(Locale locale, Action<Locale> onClickCallback)
		{
			Locale = locale;

			_check.SetActive(false);
			_title.text = Locale.NativeName;
			// The lambda reads the Locale property when the button is clicked.
			_button.onClick.AddListener(() => { onClickCallback(Locale); });
		}

		public void SetChecked(bool isChecked)
		{
			_check.SetActive(isChecked);
			// Only a true value assigns the selected background sprite.
			if (isChecked)
			{
				_back.sprite = _selectedSprite;
			}
		}
	}
}
