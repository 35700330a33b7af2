/*
 * Draws one restriction row. The check mark and the label color follow completion, and the
 * navigate button appears only when a click action is supplied.
 */
using System;
using UnityEngine;
using Sh.UI;
using Sh.UnityUI.GuiSystem;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Heroes.Upgrade
{
    public class HeroRestrictionViewItem : MonoBehaviour
    {
        [SerializeField]
        private RectTransform _check;

        [SerializeField]
        private Text _label;

        [SerializeField]
        private RectTransform _navigateButton;

        private Action _onNavigateClick;

        public void Init(bool isComplete, string description, Action onNavigateClick)
        {
            this._check.gameObject.SetActive(isComplete);
            this._label.text = description;
            this._label.color = isComplete ? "#F7F2D5".HexToColor() : "#F26047".HexToColor();
            this._navigateButton.gameObject.SetActive(onNavigateClick != null);
            // Replaces any earlier action, including with null, so a pooled row reused for another
            // restriction never keeps a stale navigate target.
            this._onNavigateClick = onNavigateClick;
        }

        [CalledFromUnity()]
        public void OnClick()
        {
            // The null check keeps clicks harmless on rows whose button was hidden because they
            // received no action.
            if (this._onNavigateClick != null)
            {
                this._onNavigateClick();
            }
        }
    }
}
