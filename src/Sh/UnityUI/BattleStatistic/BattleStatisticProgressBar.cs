/*
 * Draws two adjoining fill bars plus a total and a percent label for one battle statistic, either
 * set at once or animated from zero. Both bars are driven by anchorMax.x: the first ends at its
 * own fraction and the second ends at the sum of both, so it continues right after the first. An
 * animation requested while the object is inactive is stored in _progressCoroutine and started
 * later from OnEnable. SetColors reads the stored values, so calling it after a setter dims a row
 * whose total is zero.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.BattleStatistic
{
    public class BattleStatisticProgressBar : MonoBehaviour
    {
        [SerializeField]
        private Image _firstProgressBar;

        [SerializeField]
        private Image _secondProgressBar;

        [SerializeField]
        private Text _value;

        [SerializeField]
        private Text _percentValue;

        [SerializeField]
        private Image _mainIcon;

        [SerializeField]
        private Image _secondIcon;

        /// <summary>
        /// Default length in seconds of the fill animation in SetProgressAnimated.
        /// </summary>
        protected const float AnimationDuration = 1.5f;

        /// <summary>
        /// Pending or running fill animation, kept so it can be stopped or started later by
        /// OnEnable.
        /// </summary>
        private IEnumerator _progressCoroutine;

        private float _minProgress;
        /// <summary>
        /// Denominator for both bar fractions; values at or above it give a full bar.
        /// </summary>
        protected int _maxValue;

        private int _firstCurrentValue;
        private int _secondCurrentValue;
        private int _currentPercentValue;

        /// <summary>
        /// Starts an animation that SetProgressAnimated queued while inactive, since Unity cannot
        /// start coroutines on an inactive object.
        /// </summary>
        private void OnEnable()
        {
            if (_progressCoroutine != null)
                StartCoroutine(_progressCoroutine);
        }
        
        /// <summary>
        /// Stops any running animation first so it cannot overwrite these values on later frames,
        /// then fills at once.
        /// </summary>
        internal void SetValues(int firstValue, int secondValue, int percentValue, int totalValue)
        {
            if (_progressCoroutine != null)
            {
                StopCoroutine(_progressCoroutine);
                _progressCoroutine = null;
            }
            _maxValue = totalValue;
            _firstCurrentValue = firstValue;
            _secondCurrentValue = secondValue;
            _currentPercentValue = percentValue;

            UpdateProgress();
            
            // Sets the labels from the raw values after the bars are positioned; e.g. values 30
            // and 20 show the formatted total 50.
            _value.text = StringUtils.FormatInt(firstValue + secondValue);
            _percentValue.text = string.Format("{0}%", percentValue);
            // The second icon is optional and shown only when the second value is above zero.
            if (_secondIcon != null) _secondIcon.gameObject.SetActive(secondValue > 0);
        }

        /// <summary>
        /// When inactive, the bars and labels are reset to empty and the animation is only queued
        /// for OnEnable; when active, any running animation is replaced and restarts from zero.
        /// </summary>
        internal void SetProgressAnimated(int firstValue, int secondValue, int percentValue, int totalValue, float animationDuration = AnimationDuration)
        {
            _maxValue = totalValue;

            if (!gameObject.activeInHierarchy)
            {
                _firstCurrentValue = firstValue;
                _secondCurrentValue = secondValue;
                _currentPercentValue = percentValue;
                UpdateProgress(0f, 0f, 0f, 0f);
                // Sets both bars to zero width directly, which the call above does not do when
                // _minProgress is above zero.
                _firstProgressBar.rectTransform.anchorMax = new Vector2(0f, 1f);
                _secondProgressBar.rectTransform.anchorMax = new Vector2(0f, 1f);
                if (_progressCoroutine != null)
                {
                    StopCoroutine(_progressCoroutine);
                    _progressCoroutine = null;
                }
                _progressCoroutine = ProgressCoroutine(animationDuration);
            }
            else
            {
                _firstCurrentValue = firstValue;
                _secondCurrentValue = secondValue;
                _currentPercentValue = percentValue;
                if (_progressCoroutine != null) StopCoroutine(_progressCoroutine);
                _progressCoroutine = ProgressCoroutine(animationDuration);
                StartCoroutine(_progressCoroutine);
            }
        }

        internal void SetColors(Color firstColor, Color secondColor, Color percentColor)
        {
            var baseColor = _value.color;
            // Rows whose combined value is zero or less are drawn at 40% opacity and the rest
            // fully opaque; only the alpha of the passed colors changes.
            var alphaValue = _firstCurrentValue + _secondCurrentValue <= 0 ? 0.4f : 1f;
            firstColor.a = alphaValue;
            secondColor.a = alphaValue;
            percentColor.a = alphaValue;
            baseColor.a = alphaValue;
            _value.color = baseColor;
            _firstProgressBar.color = firstColor;
            _mainIcon.color = firstColor;
            _percentValue.color = percentColor;
            _secondProgressBar.color = secondColor;
            if (_secondIcon != null) _secondIcon.color = secondColor;
        }

        IEnumerator InitMinProgressCoroutine()
        {
            yield return null;
            RectTransform rectTransformBack = GetComponent<RectTransform>();
            RectTransform rectTransformProgress = _firstProgressBar.GetComponent<RectTransform>();
            if (rectTransformBack.rect.width - rectTransformBack.sizeDelta.x < 0.000001f)
                _minProgress = 0;
            else
                _minProgress = 1 - rectTransformBack.rect.width / (rectTransformBack.rect.width - rectTransformProgress.sizeDelta.x);
            UpdateProgress();
        }

        /// <summary>
        /// Interpolates from zero to the targets using frame time, then writes the exact targets,
        /// since the loop ends before reaching the end value. With max 100, first 40 and second 20,
        /// halfway shows bar ends at 0.2 and 0.3 and a total of 30.
        /// </summary>
        IEnumerator ProgressCoroutine(float animationDuration)
        {
            // Targets are read once at the start; both setters create a new coroutine when values
            // change.
            var toFirstProgress = GetProgress(_maxValue, _firstCurrentValue);
            var toSecondProgress = GetProgress(_maxValue, _secondCurrentValue);
            var playTime = 0f;
            while (playTime < animationDuration)
            {
                var value = playTime / animationDuration;
                var first = Mathf.Lerp(0, toFirstProgress, value);
                var second = Mathf.Lerp(0, toSecondProgress, value);
                var percent = Mathf.Lerp(0, _currentPercentValue, value);
                var total = Mathf.Lerp(0, _firstCurrentValue + _secondCurrentValue, value);
                UpdateProgress(first, second, percent, total);
                
                playTime += Time.deltaTime;
                yield return null;
            }
            UpdateProgress(toFirstProgress, toSecondProgress, _currentPercentValue, _firstCurrentValue + _secondCurrentValue);
            // Clearing the field marks the animation finished so OnEnable does not start it again.
            _progressCoroutine = null;
        }

        /// <summary>
        /// Fraction of maxValue capped at 1; a zero max or zero value gives 0, which also avoids
        /// dividing by zero. For example 25 of 100 gives 0.25 and 150 of 100 gives 1.
        /// </summary>
        float GetProgress(int maxValue, int currentValue)
        {
            if (maxValue == 0 || currentValue == 0)
                return 0;

            if (currentValue >= maxValue)
                return 1;

            return (float)currentValue / maxValue;
        }

        void UpdateProgress()
        {
            UpdateProgress(GetProgress(_maxValue, _firstCurrentValue), GetProgress(_maxValue, _secondCurrentValue), _currentPercentValue, GetProgress(_maxValue, _firstCurrentValue + _secondCurrentValue));
        }

        void UpdateProgress(float firstProgeress, float secondProgress, float percentValue, float total)
        {
            // Remaps each fraction from 0..1 to _minProgress..1 before the anchors are set.
            firstProgeress = _minProgress + firstProgeress * (1 - _minProgress);
            secondProgress = _minProgress + secondProgress * (1 - _minProgress);
            if (_firstProgressBar != null)
                _firstProgressBar.rectTransform.anchorMax = new Vector2(firstProgeress, 1);
            if (_secondProgressBar != null)
                _secondProgressBar.rectTransform.anchorMax = new Vector2(firstProgeress + secondProgress, 1);
            // Total and percent are truncated to whole numbers for display.
            _value.text = StringUtils.FormatInt((int) total);
            _percentValue.text = StringUtils.FormatInt((int) percentValue)+"%";
        }
    }
}
