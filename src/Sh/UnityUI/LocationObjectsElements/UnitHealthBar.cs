/*
 * Health bar anchored in the UI. It makes its own progress bar from a prefab and passes max and
 * current values on to it.
 */
using Sh.UnityUI.ProgressBars;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements {
    public class UnitHealthBar : AnchoredUiObject {
        [SerializeField]
        private BaseProgressBar _progressBarPrefab;
        private BaseProgressBar _progressBar;

        private void Awake() {
            _progressBar = Object.Instantiate(_progressBarPrefab);
            // Passing false keeps the prefab's local layout, so the bar sits relative to this
            // object and not at its old world position.
            _progressBar.transform.SetParent(transform, false);
        }

        public void SetProgress(int max, int current) {
            _progressBar.SetProgress(max, current);
        }
    }
}
