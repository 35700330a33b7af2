/*
 * Shows a countdown in a label when the time is positive, and lets the anchor that owns it toggle
 * the label.
 */
using Sh;
using UnityEngine;
using UnityEngine.UI;

namespace Scripts.UnityUI.LocationObjectsElements {
    public class UnitsBreedingTime : MonoBehaviour, IVisibleAnchorUIContent {
        [SerializeField]
        private Text _text;
		
        public void SetTime(int timeRest) {
            // A zero or negative time leaves the label blank, so an expired countdown shows
            // nothing.
            if (timeRest <= 0) {
                _text.text = string.Empty;
            } else {
                _text.text = DateUtils.FormatSeconds(timeRest);
            }
        }
		
        public void SetVisible(bool value) {
            _text.gameObject.SetActive(value);
        }
    }
}
