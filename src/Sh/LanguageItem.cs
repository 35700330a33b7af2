/*
 * One row in a language list that shows a locale's native name and flag, reports clicks through
 * the callback given to Init and toggles a check mark on demand.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
	internal class LanguageItem : MonoBehaviour
	{
		[SerializeField]
		private Text _title;
		[SerializeField]
		private Image _icon;
		[SerializeField]
		private GameObject _check;
		[SerializeField]
		private Button _button;

		public Locale Locale { get; private set; }
		
		public void Init(Locale locale, Action<Locale> onClickCallback)
		{
			Locale = locale;
			
			// Rows start unchecked, and the owning dialog checks the current locale.
			_check.SetActive(false);
			_title.text = Locale.NativeName;
			_icon.sprite = Main.Instance.SpriteStorages.Flags.GetSprite(Locale.Icon);

			_button.onClick.AddListener(() => onClickCallback(Locale));
		}

		public void SetChecked(bool isChecked)
		{
			_check.SetActive(isChecked);
		}
	}
}
