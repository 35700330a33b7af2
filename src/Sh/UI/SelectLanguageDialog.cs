/*
 * Shows one item per locale, sorted by each locale's Order, with the active locale ticked. Picking
 * a locale calls SelectLocale. Picking the active locale only shows a notice. Any other locale
 * asks for confirmation and, on Ok, stores it as the next locale and reloads the scene with the
 * SwitchLanguage reason.
 */
using System.Linq;
using Sh.UnityUI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UI
{
    public class SelectLanguageDialog : BaseDialog
    {
        [SerializeField]
        GridLayoutGroup _container;
        [SerializeField]
        GameObject _prefabLanguageItem;
        [SerializeField]
        Button _closeButton;

        protected void Awake()
        {
            var locales = Localization.Locales.OrderBy(locale => locale.Order);

            foreach (var locale in locales)
            {
                var item = Instantiate(_prefabLanguageItem);
                item.transform.SetParent(_container.transform, false);

                var languageItem = item.GetComponent<LanguageItem>();
                languageItem.Init(locale, SelectLocale);

                // Only the item equal to the current locale is ticked here; the others keep the
                // prefab's state.
                if (locale == Localization.CurrentLocale)
                {
                    languageItem.SetChecked(true);
                }
            }

            _closeButton.onClick.AddListener(Close);
        }

        public override void HandleBack()
        {
            Close();
        }

        private void Close()
        {
            Hide();
        }

        private static void SelectLocale(Locale locale)
        {
            if (locale == Localization.CurrentLocale)
            {
                Main.Instance.GuiManager.ShowMessage(Localization.Get("LID.ConfirmLanguage.AlreadySelected"));
                return;
            }

            GuiFactory.ShowQuestion(
                Localization.Get("LID.ConfirmLanguage.Title"),
                Localization.Get("LID.ConfirmLanguage.Text"),
                Localization.Get("LID.Window.Button.Ok"),
                Localization.Get("LID.Window.Button.Cancel"),
                () =>
                {
                    // Runs only when the player confirms with Ok; the locale is stored before the
                    // scene reload is requested.
                    Localization.SetNextLocale(locale);

                    Main.Instance.SceneController.Reload(ReloadReason.SwitchLanguage);
                });
        }
    }
}
