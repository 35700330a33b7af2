/*
 * Dialog that lists every locale sorted by Order, marks the current one and lets the player pick
 * another. SelectLocale moves the check mark and enables Apply only when the choice differs from
 * the current locale. Apply stores the choice as the next locale and reloads the scene, while
 * Close or back only hides the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh
{
	public class SelectLanguageDialog : BaseDialog
	{
		[SerializeField]
		private GridLayoutGroup _container;
		[SerializeField]
		private GameObject _prefabLanguageItem;
		
		[SerializeField]
		private Button _closeButton;
		[SerializeField]
		private Button _applyButton;
		
		private readonly List<LanguageItem> _languageItems = new List<LanguageItem>();

		private Locale _selectedLocale;
		
		protected void Awake()
		{
			var sortedLocales = Localization.Locales.OrderBy(locale=>locale.Order);
			foreach (var locale in sortedLocales)
			{
				var item = Instantiate(_prefabLanguageItem);
				item.transform.SetParent(_container.transform, false);

				var languageItem = item.GetComponent<LanguageItem>();
				languageItem.Init(locale, SelectLocale);
				// Only the current locale seeds _selectedLocale, so SelectLocale can find and
				// uncheck it on the first click.
				if (locale == Localization.CurrentLocale)
				{
					languageItem.SetChecked(true);
					_selectedLocale = Localization.CurrentLocale;
				}

				_languageItems.Add(languageItem);
			}
			
			_closeButton.onClick.AddListener(Close);
			_applyButton.onClick.AddListener(Apply);
			// Apply starts disabled because the selection still equals the current locale.
			_applyButton.interactable = false;
		}

		public override void HandleBack()
		{
			Close();
		}

		private void Close()
		{
			Hide(false);
		}

		private void Apply()
		{
			Debug.Log("SelectLanguageDialog.Apply: " + (_selectedLocale!=null?_selectedLocale.Name:"null") );
			Localization.SetNextLocale(_selectedLocale);
			Main.Instance.SceneController.Reload(ReloadReason.SwitchLanguage);
		}

		private void SelectLocale(Locale locale)
		{
			_languageItems.Find((item) => { return item.Locale == _selectedLocale; }).SetChecked(false);
			_selectedLocale = locale;
			_languageItems.Find((item) => { return item.Locale == _selectedLocale; }).SetChecked(true);
			_applyButton.interactable = _selectedLocale != Localization.CurrentLocale;
		}
	}
}
