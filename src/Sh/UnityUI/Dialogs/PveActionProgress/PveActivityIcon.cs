/*
 * A map icon for a PvE activity that loads its picture from the manager's icon name and shows the
 * remaining time. Init shows a throbber until the icon loads. The manager calls Refresh, which
 * hides the whole object when NeedShowPveIcon is false and otherwise reloads the icon and the
 * timer. Clicks are forwarded to the manager.
 */
using Sh.ResourceLoading.Icons;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.PveActionProgress {
    public class PveActivityIcon : MonoBehaviour {
        [SerializeField] private Text _pveActivityTimer;
        [SerializeField] private Image _pveActivityIcon;
        [SerializeField] private RawIconLoader _iconLoadr;
        [SerializeField] private RectTransform _throbber;

        private int _resetleftTime;
        private IPveActivityProgressManager _manager;
        private System.Action _onClick;

        public void Init(IPveActivityProgressManager manager) {
            _manager = manager;
            _pveActivityIcon.gameObject.SetActive(false);
            _throbber.gameObject.SetActive(true);
            // When the activity is disabled, the throbber stays visible until a later Refresh
            // loads the icon.
            if (_manager.ActivityEnabled()) {
                LoadIcon();
            }
        }

        private void LoadIcon() {
            _iconLoadr.Load(_pveActivityIcon, () => {
                _throbber.gameObject.SetActive(false);
                _pveActivityIcon.gameObject.SetActive(true);
            }, _manager.GetActionIcon());
        }

        public void Refresh() {
            if (_manager.NeedShowPveIcon()) {
                gameObject.SetActive(true);
                LoadIcon();
                SetLeftTime();
            }
            else {
                gameObject.SetActive(false);
            }
        }

        private void SetLeftTime() {
            int leftTime = _manager.GetLeftTime();
            // _resetleftTime starts at 0, so a zero left time on the first Refresh leaves the text
            // unchanged. After that, the text changes only when the seconds change.
            if (leftTime == _resetleftTime) {
                return;
            }

            _resetleftTime = leftTime;
            _pveActivityTimer.text = DateUtils.FormatSeconds(_resetleftTime, 2);
        }

        public void OnClick() {
            _manager.OnIconClick();
        }
    }
}
