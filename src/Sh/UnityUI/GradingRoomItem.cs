/*
 * Shows one activity's name and progress bar, and re-reads the activity's remaining time every
 * frame in Update.
 */
using Sh.UnityUI.ProgressBars;
using Sh.Activities;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class GradingRoomItem : MonoBehaviour
    {
        [SerializeField] private Text _roomName;
        [SerializeField] private ValueProgressBar _progressBar;

        private ActivityEntity _entity;

        public void Init(ActivityEntity entity)
        {
            _entity = entity;
            _roomName.text = Localization.Get(entity.GetName());
            UpdateProgress();
        }

        protected void Update()
        {
            UpdateProgress();
        }

        /// <summary>
        /// A finished activity, with left time 0 or less, shows a full bar and the ready label.
        /// Otherwise the bar gets the total and elapsed time: a total of 600 with 150 left gives
        /// 450 elapsed, and the text shows 150 seconds.
        /// </summary>
        private void UpdateProgress()
        {
            var leftTime = _entity.GetLeftTime();
            if (leftTime <= 0)
            {
                _progressBar.SetProgress(1, 1);
                _progressBar.SetText(Localization.Get("LID.Window.Training.Ready"));
            }
            else
            {
                _progressBar.SetProgress(_entity.GetAllTime(), (_entity.GetAllTime() - _entity.GetLeftTime()));
                _progressBar.SetText(DateUtils.FormatSeconds(_entity.GetLeftTime(), 2));
            }
        }
    }
}
