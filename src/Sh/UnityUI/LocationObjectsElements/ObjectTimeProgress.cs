/*
 * Shows a countdown bar with the remaining time as text, anchored above an object. Init creates
 * the bar and stores an absolute end time in server time. Update then recomputes the remaining
 * seconds from that end time each frame and redraws only when the value changes. Refresh restarts
 * the timer with a new duration, disabling the component destroys the bar, and once time reaches
 * zero a text set with SetFinishText replaces the formatted time.
 */
using Sh.Rooms;
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
    public class ObjectTimeProgress : MonoBehaviour
    {
        private int _maxTime;
        private int _currentLeftTime;
        private int _endTime;
        private AnchoredUiObjectWithComponent<ConstructionProgressBarGraphicsHolder> _progressBar;
        private string _finishText;

        public void Init(int maxTime, int currentLeftTime, float objectWidth)
        {
            // Storing the end as an absolute server time lets Update derive the remaining time
            // without counting frames; server time 1000 with 30 seconds left gives an end of 1030.
            _endTime = GameTime.ServerTime + currentLeftTime;
            _maxTime = maxTime;
            _currentLeftTime = currentLeftTime;
            _progressBar = Main.Instance.GuiFactory.CreateAnchoredUiObject<ConstructionProgressBarGraphicsHolder>();

            // Anchored half of objectWidth along x, 0.3 up and -0.2 along z from this transform.
            _progressBar.GetAnchoredUiObject().Init(transform, new Vector3(objectWidth / 2, 0.3f, -0.2f));
            // The bar shows elapsed time: with max 60 and 20 seconds left it shows 40 of 60.
            _progressBar.GetComponent().SetProgress(_maxTime, _maxTime - _currentLeftTime);
            _progressBar.GetComponent().SetText(DateUtils.FormatSeconds(_currentLeftTime, 2));
        }
        
        public void Refresh(int maxTime, int currentLeftTime)
        {

            _endTime = GameTime.ServerTime + currentLeftTime;
            _maxTime = maxTime;
            _currentLeftTime = currentLeftTime;
            UpdateHealthBar();
        }
        
        private void Update()
        {
            var newTime = _endTime - GameTime.ServerTime;
            // Server time is a whole number, so most frames see the same value and skip the
            // redraw.
            if (_currentLeftTime == newTime)
            {
                return;
            }
            _currentLeftTime = newTime;
            UpdateHealthBar();
        }

        private void UpdateHealthBar()
        {
            if (_progressBar == null)
            {
                return;
            }

            // Clamped so an end time that has passed shows a full bar and zero seconds instead of
            // a negative count.
            _currentLeftTime = Mathf.Max(_currentLeftTime, 0);
            var progress = _progressBar.GetComponent();
            if (progress == null)
            {
                //Что-то пошло не так и сестер успели удалить
                return;
            }
            progress.SetProgress(_maxTime, _maxTime - _currentLeftTime);
            var text = _currentLeftTime == 0 && _finishText != null ? _finishText : DateUtils.FormatSeconds(_currentLeftTime, 2);
            progress.SetText(text);
        }

        public void Destroy()
        {
            if (_progressBar != null)
            {
                _progressBar.Destroy();
                _progressBar = null;
            }
        }

        /// <summary>
        /// After a disable the bar is gone and UpdateHealthBar returns early until Init creates a
        /// new one.
        /// </summary>
        private void OnDisable()
        {
             Destroy();
        }

        public void SetFinishText(string text)
        {
            _finishText = text;
            // If the countdown is already over the text is applied now; otherwise UpdateHealthBar
            // shows it when the time reaches zero.
            if (_currentLeftTime <= 0)
            {
                _progressBar.GetComponent().SetText(text);
            }
        }
    }
}
