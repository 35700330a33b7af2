/*
 * An item tooltip whose buttons are switched on one by one through AddButton. The first AddButton
 * hides every listed button once, so only the ones added afterwards stay visible. Each added
 * button's click hides the tooltip before running its action. Its price view, when the entry has
 * one, is shown only when a price is passed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Gemstones.Tooltip
{
    /// <summary>
    /// The enchanting room's item tooltip: the buttons that the item adds are shown, the others
    /// stay hidden. A click hides the tooltip and runs the button's action.
    /// </summary>
    public class GemstoneRoomTooltip : BaseTooltip
    {
        public enum ButtonType
        {
            Info,
            Extract,
            Remove,
            Use,
        }

        [Serializable]
        public class ButtonWithType
        {
            public ButtonType Type;
            public Button Button;
            public PriceSlotsComponent Price;
        }

        /// <summary>
        /// Entries are looked up by type with Find, so for a duplicated type only the first entry
        /// is ever used.
        /// </summary>
        [SerializeField]
        private List<ButtonWithType> _buttons = new List<ButtonWithType>();

        /// <summary>
        /// Never reset, so on a reused tooltip the buttons added earlier stay visible.
        /// </summary>
        private bool _buttonsHidden;

        public void AddButton(ButtonType type, Action action, Sh.Settings.Resources price = null)
        {
            HideButtonsOnce();
            var buttonWithType = _buttons.Find(b => b.Type == type);
            if (buttonWithType == null || buttonWithType.Button == null)
            {
                Utils.Log.Logger.Error("GemstoneRoomTooltip.AddButton no button " + type);
                return;
            }
            buttonWithType.Button.gameObject.SetActive(true);
            // Clearing listeners first means adding the same type again replaces its action rather
            // than running both.
            buttonWithType.Button.onClick.RemoveAllListeners();
            buttonWithType.Button.onClick.AddListener(() =>
            {
                Hide();
                action();
            });
            if (buttonWithType.Price != null)
            {
                buttonWithType.Price.gameObject.SetActive(price != null);
                if (price != null)
                    buttonWithType.Price.Init(price);
            }
        }

        private void HideButtonsOnce()
        {
            if (_buttonsHidden)
                return;
            _buttonsHidden = true;
            foreach (var buttonWithType in _buttons)
            {
                if (buttonWithType.Button != null)
                    buttonWithType.Button.gameObject.SetActive(false);
            }
        }
    }
}
