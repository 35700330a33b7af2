/*
 * Shows progress on the current invasion: title, icon, points completed out of the total, a
 * progress bar, the reward icon and the time left. Init reads these values once from the
 * location's InvasionController and sets _inited. From then on, Update runs every frame: it
 * switches between the show button and the no-points notice, keeps the time-left text current,
 * hides the dialog at zero, and counts down to the next point while none are available. Text is
 * rewritten only when a seconds value changes.
 */
using Sh.UI;
using Sh.UI.BattleMap;
using Sh.UnityUI;
using Sh.UnityUI.ProgressBars;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Invasions
{
    public class InvasionProgressDialog : BaseDialog
    {
        [SerializeField] private Text _warningText;
        [SerializeField] private Image _icon;
        [SerializeField] private Text _leftTimeText;
        [SerializeField] private Text _completedCountText;
        [SerializeField] private BaseProgressBar _progressBar;
        [SerializeField] private Text _description;
        [SerializeField] private Image _rewardIcon;
        [SerializeField] private RectTransform _showButton;
        [SerializeField] private RectTransform _noPointsBack;
        [SerializeField] private Text _noPointsTimer;
        [SerializeField] private RectTransform _tooltip;
        [SerializeField] private Text _tooltipText;
        [SerializeField] private RectTransform _bottomSeparator;

        private InvasionController _invasions;
        private int _leftTime;
        private bool _inited;
        /// <summary>
        /// Cached countdown value, set to -1 while points are available so the countdown text is
        /// written again once they run out.
        /// </summary>
        private int _noPointsLeftTime;
        private Sh.Settings.Invasion.Types.InvasionSettingProfile _invasionSetting;
        private int _zoneId;

        /// <summary>
        /// Nothing runs until Init has set _inited.
        /// </summary>
        protected void Update()
        {
            if (!_inited)
            {
                return;
            }
            CheckFoAvailablePoints();
            UpdateTime();
            UpdateNoPointsTime();
        }

        /// <summary>
        /// Runs only while no invasion point is available, and rewrites the text only when the
        /// seconds value changes.
        /// </summary>
        private void UpdateNoPointsTime()
        {
            if (_invasions.GetAvailableInvasionList().Count > 0)
            {
                return;
            }

            int pointLeftTime = _invasions.GetNextPointLeftTime();
            if (pointLeftTime == _noPointsLeftTime)
            {
                return;
            }

            _noPointsLeftTime = pointLeftTime;
            _noPointsTimer.text = Localization.Get("LID.Invasion.NoPointsLeftTime", DateUtils.FormatSeconds(_noPointsLeftTime, 2));
        }

        private void CheckFoAvailablePoints()
        {
            bool hasInvasions = _invasions.GetAvailableInvasionList().Count > 0;
            _noPointsBack.gameObject.SetActive(!hasInvasions);
            _showButton.gameObject.SetActive(hasInvasions);
            _bottomSeparator.gameObject.SetActive(!hasInvasions);
            if (hasInvasions)
            {
                _noPointsLeftTime = -1;
            }            
        }

        private void UpdateTime()
        {
            // At zero the dialog hides, but the text update below still runs during that call.
            int leftTime = _invasions.GetInvasionLeftTime();
            if (leftTime == 0)
            {
                Hide(false);
            }
            if (_leftTime != leftTime)
            {
                _leftTime = leftTime;
                _leftTimeText.text = Localization.Get("LID.Invasion.LeftTime", DateUtils.FormatSeconds(_invasions.GetInvasionLeftTime(), 2));
            }
        }

        /// <summary>
        /// Reads the current invasion once; only the time left and the availability of points are
        /// updated afterwards, in Update.
        /// </summary>
        public void Init(int zoneId)
        {
            _invasions = Game.Instance.Location.Invasions;
            _zoneId = zoneId;
            _inited = true;
            var invasion = _invasions.GetCurrentInvasionData();
            _invasionSetting = _invasions.GetCurrentInvasionVisualSettings();
            _warningText.text = Localization.Get(_invasionSetting.Title);
            _icon.sprite = Sh.Main.Instance.SpriteStorages.Invasions.GetSprite(_invasionSetting.Icon);
            int completedCount = _invasions.GetCurrentInvasion().CompletedCount;
            var invasionSettings = _invasions.GetInvasionSettings(invasion.Id);
            int pointsCount = invasionSettings.TotalPointCount;
            _description.text = Localization.Get(_invasionSetting.Description, pointsCount);
            // With 3 of 10 points done, the text gets "3/10" and the bar gets SetProgress(10, 3).
            _completedCountText.text = Localization.Get("LID.Invasion.CompletedCount", completedCount + "/" + pointsCount);
            _progressBar.SetProgress(pointsCount, completedCount);
            UpdateTime();

            // If no reward icon is returned, the sprite already on _rewardIcon stays.
            var icon = _invasions.GetCompleteRewardIcon(_invasions.GetCurrentInvasion().CompleteRewardsList);
            if (icon != null)
            {
                _rewardIcon.sprite = icon;
                _rewardIcon.SetNativeSize();
            }
        }

        public void OnShowButtonClicked()
        {
            Hide();
            // Points the travel map arrow at an invasion point near the zone passed to Init.
            Sh.Main.Instance.TravelMap.ShowArrowOnPoint(_invasions.GetNearbyInvasion(_zoneId));
        }

        public void InfoButtonClicked()
        {
            _tooltip.gameObject.SetActive(true);
            _tooltipText.text = Localization.Get(_invasionSetting.Info);
        }

        /// <summary>
        /// Closes the tooltip opened by InfoButtonClicked if it is showing; otherwise does nothing.
        /// </summary>
        public void OnClick()
        {
            if (_tooltip.gameObject.activeSelf)
            {
                _tooltip.gameObject.SetActive(false);
            }
        }
    }
}
