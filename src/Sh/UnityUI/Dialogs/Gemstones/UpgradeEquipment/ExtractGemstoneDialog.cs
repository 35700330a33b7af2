/*
 * A confirm dialog for extracting a gemstone. It shows the gemstone's icon, colored name and the
 * first entry of its extract price, and reports the answer through the callback given to Init.
 * Extract, cancel and back all go through Answer, which hides the dialog and calls the callback at
 * most once.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.UpgradeEquipment
{
    /// <summary>
    /// Asks whether to take the gemstone out of its item, showing the price; the answer goes to
    /// the result callback.
    /// </summary>
    public class ExtractGemstoneDialog : BaseDialog
    {
        [SerializeField]
        private Image _icon;

        [SerializeField]
        private Text _name;

        [SerializeField]
        private PriceView _price;

        [SerializeField]
        private Button _extractButton;

        [SerializeField]
        private Button _cancelButton;

        private GemstoneData _gemstone;
        private Action<bool, GemstoneData> _result;

        public void Init(GemstoneData gemstone, Action<bool, GemstoneData> result)
        {
            _gemstone = gemstone;
            _result = result;

            var description = gemstone.Gemstone.Description;
            _icon.sprite = Main.Instance.ResourcesManager.Icons.Get(description.Icon);
            _name.text = gemstone.Gemstone.GetNameWithColor();
            var price = description.ExtractPrice.ValuesList[0];
            _price.Init(price.Type, price.Value);

            // Listeners are replaced, so a reused dialog answers only the latest callback.
            _extractButton.onClick.RemoveAllListeners();
            _extractButton.onClick.AddListener(() => Answer(true));
            _cancelButton.onClick.RemoveAllListeners();
            _cancelButton.onClick.AddListener(() => Answer(false));
        }

        public override void HandleBack()
        {
            Answer(false);
        }

        private void Answer(bool extract)
        {
            Hide();
            if (_result != null)
            {
                // The field is nulled before the call, so a second click, or a back after a click,
                // cannot answer again, even if the callback re-enters.
                var result = _result;
                _result = null;
                result(extract, _gemstone);
            }
        }
    }
}
