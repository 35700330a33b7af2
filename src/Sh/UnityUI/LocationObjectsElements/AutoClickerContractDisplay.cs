/*
 * Shows the seconds left on an auto-clicker contract and rewrites the label only when that number
 * changes. The label appears only while the contract is active and the owner has also called
 * SetVisible(true). Update checks the contract every frame, so the label hides by itself once the
 * contract ends.
 */
using Scripts.UnityUI.LocationObjectsElements;
using Sh.Location.AutoClicker;
using UnityEngine;
using UnityEngine.UI;
using Sh.Utils;

namespace Sh.UnityUI.LocationObjectsElements {
    public class AutoClickerContractDisplay : MonoBehaviour, IVisibleAnchorUIContent {
        [SerializeField]
        private Text _timeLeftLabel;

        private AutoClickerContract _contract;

        /// <summary>
        /// Starts false, so the label stays hidden until SetVisible(true) is called, even while a
        /// contract is running.
        /// </summary>
        private bool _visibleFromOutside;
        private bool _visibleByConrtact;

        private int _lastDisplayedTime;

        public void Init(AutoClickerContract contract) {
            _contract = contract;
            // int.MinValue will not match any real seconds value, so the first Update after Init
            // always writes the label.
            _lastDisplayedTime = int.MinValue;
        }

        private void Update() {
            if (_contract != null && _contract.IsActive()) {
                _visibleByConrtact = true;

                var currentTime = _contract.GetSecondsLeft();
                if (currentTime != _lastDisplayedTime) {
                    _lastDisplayedTime = currentTime;
                    _timeLeftLabel.text = DateUtils.FormatSeconds(_lastDisplayedTime);
                }
            } else {
                _visibleByConrtact = false;
            }
            
            UpdateVisibility();
        }

        public void SetVisible(bool value) {
            _visibleFromOutside = value;
            UpdateVisibility();
        }

        private void UpdateVisibility() {
            // Both flags must be true; for example, an active contract with outside visibility off
            // keeps the label hidden.
            _timeLeftLabel.gameObject.SetActive(_visibleByConrtact && _visibleFromOutside);
        }
    }
}
