/*
 * A tooltip holding one Text, whose content the caller sets through Init.
 */
using Sh.UnityUI.GuiSystem;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Invasions {
    public class InvasionTooltip : BaseTooltip {
        [SerializeField] public Text _text;

        public void Init(string text) {
            _text.text = text;
        }
    }
}
