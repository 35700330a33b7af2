/*
 * Progress bar whose text label follows valueFormat. SetProgress sets the values at once and
 * cancels any running animation. SetProgressAnimated interpolates the shown value frame by frame
 * in a coroutine. If the object is inactive, that coroutine is kept and started by OnEnable.
 */
using System.Collections;
using Sh.Utils.Log;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.ProgressBars
{
	public class ValueProgressBar : BaseProgressBar
	{
		public enum ProgressTextFormat
		{
			None = 0,
			Current = 1,
			CurrentAndMax = 2,
			Percents = 3,
			Custom = 4,
			LeftTime = 5
		}

		[SerializeField]
		private Text valueText;

		/// <summary>
		/// Shown only in the Custom format.
		/// </summary>
		private string _text;

		[SerializeField]
		private ProgressTextFormat valueFormat = ProgressTextFormat.Current;

		private IEnumerator _progressCoroutine;

		public override void SetProgress(int maxValue, int currentValue)
		{
			// Stopping the animation keeps it from overwriting the new value on the next frame.
			if (_progressCoroutine != null)
			{
				StopCoroutine(_progressCoroutine);
				_progressCoroutine = null;
			}
			base.SetProgress(maxValue, currentValue);
			UpdateInfo();
		}

		public void SetTextFormat(ProgressTextFormat textFormat)
		{
			valueFormat = textFormat;
			UpdateInfo();
		}

		public void SetText(string text)
		{
			_text = text;
			// Setting text always switches the format to Custom.
			valueFormat = ProgressTextFormat.Custom;
			UpdateInfo();
		}

		protected override void OnEnable()
		{
			base.OnEnable();
			if (_progressCoroutine != null)
			{
				StartCoroutine(_progressCoroutine);
			}
		}

		public override void SetProgressAnimated(int maxValue, int currentValue, float animationDuration = 1.5f)
		{
			base.SetProgressAnimated(maxValue, currentValue, animationDuration);
			// An inactive object cannot start coroutines, so the new coroutine is only stored here
			// and OnEnable starts it.
			if (!base.gameObject.activeInHierarchy)
			{
				UpdateInfo();
				if (_progressCoroutine != null)
				{
					StopCoroutine(_progressCoroutine);
					_progressCoroutine = null;
				}
				_progressCoroutine = ProgressCoroutine(currentValue, animationDuration);
				return;
			}
			if (_progressCoroutine != null)
			{
				StopCoroutine(_progressCoroutine);
			}
			_progressCoroutine = ProgressCoroutine(currentValue, animationDuration);
			StartCoroutine(_progressCoroutine);
		}

		private IEnumerator ProgressCoroutine(int currentValue, float animationDuration)
		{
			float playTime = 0f;
			// The iterator body first runs when the coroutine starts, so the start value is the
			// one current at that moment.
			int fromValue = _currentValue;
			int toValue = currentValue;
			while (playTime < animationDuration)
			{
				// For example, going from 0 to 100 over 1.5 s gives 50 at 0.75 s; the stored value
				// is truncated, while the float is passed on for percent text.
				float value = Mathf.Lerp(fromValue, toValue, playTime / animationDuration);
				_currentValue = (int)value;
				playTime += Time.deltaTime;
				UpdateInfo(value);
				yield return null;
			}
			// Snaps to the exact target, since the last lerp step stops short of it.
			_currentValue = currentValue;
			UpdateInfo();
			_progressCoroutine = null;
		}

		protected virtual void UpdateInfo()
		{
			switch (valueFormat)
			{
			case ProgressTextFormat.Current:
				valueText.text = StringUtils.FormatInt(_currentValue);
				break;
			case ProgressTextFormat.CurrentAndMax:
				valueText.text = StringUtils.FormatInt(_currentValue) + "/" + StringUtils.FormatInt(_maxValue);
				break;
			case ProgressTextFormat.Custom:
				valueText.text = _text;
				break;
			case ProgressTextFormat.LeftTime:
				// Shows the remaining amount, max minus current, formatted as seconds.
				valueText.text = DateUtils.FormatSeconds(_maxValue - _currentValue, 2);
				break;
			case ProgressTextFormat.None:
				break;
			case ProgressTextFormat.Percents:
				// For example, 45 of 60 shows "75%". A current value at or above the max always
				// shows "100%", which also covers a max of 0.
				valueText.text = (((_currentValue >= _maxValue) ? "100" : StringUtils.FormatInt((int)(Mathf.Clamp01((float)_currentValue / _maxValue) * 100f))) + "%");
				break;
			default:
				Sh.Utils.Log.Logger.Error("ValueProgressBar UpdateInfo unknown valueFormat " + valueFormat);
				break;
			}
		}

		private void UpdateInfo(float currentValue)
		{
			if (valueFormat == ProgressTextFormat.Percents)
			{
				// During animation the fraction comes from the unrounded float, but the "100"
				// check still uses the truncated _currentValue.
				valueText.text = (((_currentValue >= _maxValue) ? "100" : StringUtils.FormatInt((int)(Mathf.Clamp01(currentValue / _maxValue) * 100f))) + "%");
			}
			else
			{
				UpdateInfo();
			}
		}
	}
}
