/*
 * Shows an icon for an expired auto-clicker contract, either gold or a fighter, and hides it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.LocationObjectsElements {
    public class AutoClickerContractExpiredDisplay : MonoBehaviour {
        [SerializeField]
        private Sprite _gold;
        [SerializeField]
        private Sprite _fighter;
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private CanvasGroup _canvasGroup;

        /// <summary>
        /// Visibility changes only the CanvasGroup alpha, so the object stays active while it is
        /// hidden.
        /// </summary>
        private void SetVisible(bool visible) {
            _canvasGroup.alpha = visible ? 1f : 0f;
        }

        public void Hide() {
            SetVisible(false);
        }

        public void SetGold() {
            SetVisible(true);
            _icon.sprite = _gold;
        }

        public void SetFighter() {
            SetVisible(true);
            _icon.sprite = _fighter;
        }
    }
}
