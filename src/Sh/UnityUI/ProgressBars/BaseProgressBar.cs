/*
 * Turns a current/max pair into a fraction and draws it on an image by fill amount, by one anchor
 * edge, or by width. SetProgress applies the value at once and cancels any animation.
 * SetProgressAnimated blends to the new value over time; when the object is inactive, it applies
 * the value and keeps the coroutine for OnEnable to start. In delayed mode, Start waits a frame to
 * measure the layout and derive a minimum fraction; until then the bar shows zero. Every fraction
 * is remapped into the range from that minimum to 1.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using Logger = Sh.Utils.Log.Logger;

namespace Sh.UnityUI.ProgressBars
{
	public class BaseProgressBar : MonoBehaviour
	{
		private enum FillType
		{
			Anchored,
			Filled,
			WidthScale
		}

		[SerializeField]
		private FillType _fillType;

		protected int _maxValue;

		protected int _currentValue;

		public int CurrentValue => _currentValue;

		[SerializeField]
		private Image progressImage;

		[SerializeField]
		bool _reverse;

		[SerializeField]
		private bool _delaySetValue = true;

		public Action<BaseProgressBar> OnTapAction;

		protected const float AnimationDuration = 1.5f;

		/// <summary>
		/// Running or pending animation. It is kept while the object is inactive so OnEnable can
		/// start it.
		/// </summary>
		IEnumerator _progressCoroutine;
		float _minProgress;

		/// <summary>
		/// Full bar width, measured once. WidthScale uses it as the 100% width.
		/// </summary>
		float? _initialWidth;

		public void Start()
		{
			if (progressImage == null)
				return;
			if (_delaySetValue)
				StartCoroutine(InitMinProgressCoroutine());
		}

		IEnumerator InitMinProgressCoroutine()
		{
			// Waits one frame so layout has sized the rects before they are measured.
			yield return null;

			var rectTransformBack = GetComponent<RectTransform>();
			var rectTransformProgress = progressImage.GetComponent<RectTransform>();

			if (_initialWidth == null)
				_initialWidth = rectTransformProgress.rect.width;

			//если длина была задана через сайз дельта нужно это учитывать
			if (rectTransformBack.rect.width - rectTransformBack.sizeDelta.x < 0.000001f)
			{
				_minProgress = 0;
			}
			else
			{
				// Example: a 200-wide background and a progress sizeDelta.x of -20 give 1 -
				// 200/220 ≈ 0.09, so an empty bar still shows that much.
				_minProgress = 1f - rectTransformBack.rect.width / (rectTransformBack.rect.width - rectTransformProgress.sizeDelta.x);
			}
			// Measuring ends delayed mode, and the stored value is drawn.
			_delaySetValue = false;
			UpdateProgress();
		}

		/// <summary>
		/// Cancels any animation so it cannot overwrite this value, and ends delayed mode so the
		/// value shows at once. A pending measurement still runs later and redraws with its
		/// minimum.
		/// </summary>
		public virtual void SetProgress(int maxValue, int currentValue)
		{

			if (_progressCoroutine != null)
			{
				StopCoroutine(_progressCoroutine);
				_progressCoroutine = null;
			}
			_maxValue = maxValue;
			_currentValue = currentValue;
			_delaySetValue = false;
			UpdateProgress();
		}

		protected virtual void OnEnable()
		{
			if (_progressCoroutine != null)
				StartCoroutine(_progressCoroutine);
		}

		public virtual void SetProgressAnimated(int maxValue, int currentValue, float animationDuration = AnimationDuration)
		{
			_maxValue = maxValue;
			// Inactive objects cannot run coroutines, so the value is drawn now and the coroutine
			// is only stored.
			if (!gameObject.activeInHierarchy)
			{
				_currentValue = currentValue;
				UpdateProgress();
				if (_progressCoroutine != null)
				{
					StopCoroutine(_progressCoroutine);
					_progressCoroutine = null;
				}
				_progressCoroutine = ProgressCoroutine(currentValue, animationDuration);
				return;
			}
			// The new animation starts from the stored _currentValue, and ProgressCoroutine
			// writes the target back to _currentValue when it ends.
			if (_progressCoroutine != null)
				StopCoroutine(_progressCoroutine);
			_progressCoroutine = ProgressCoroutine(currentValue, animationDuration);
			StartCoroutine(_progressCoroutine);
		}

		IEnumerator ProgressCoroutine(int currentValue, float animationDuration)
		{
			// Reads _currentValue when the coroutine first runs, not when it is created.
			float fromProgress = GetProgress(_maxValue, _currentValue);
			float toProgress = GetProgress(_maxValue, currentValue);

			float playTime = 0;

			// The last loop step is below 1, so the end snaps exactly to the target.
			// Time.deltaTime is scaled, so the animation halts when timeScale is 0.
			while (playTime < animationDuration)
			{
				UpdateProgress(Mathf.Lerp(fromProgress, toProgress, playTime / animationDuration));
				playTime += Time.deltaTime;
				yield return null;
			}

			_currentValue = currentValue;
			UpdateProgress(toProgress);
			_progressCoroutine = null;
		}

		/// <summary>
		/// Examples: 30 of 120 gives 0.25; 150 of 120 gives 1; a max of 0 gives 0.
		/// </summary>
		float GetProgress(int maxValue, int currentValue)
		{
			if (maxValue == 0 || currentValue == 0)
				return 0;
			if (currentValue >= maxValue)
				return 1;
			return (float)currentValue / maxValue;
		}

		private void UpdateProgress()
		{
			// While delayed, a zero fraction is drawn, which after remapping equals the current
			// minimum.
			if (_delaySetValue)
			{
				UpdateProgress(0);
				return;
			}
			UpdateProgress(GetProgress(_maxValue, _currentValue));
		}

		private void UpdateProgress(float progress)
		{
			// Remap example: minimum 0.09 and fraction 0.5 give 0.09 + 0.5 * 0.91 = 0.545.
			progress = _minProgress + progress * (1 - _minProgress);

			if (progressImage == null)
				return;

			switch (_fillType)
			{
				case FillType.Filled:
					ApplyProgressFilled(progress, _reverse);
					break;
				case FillType.Anchored:
					ApplyProgressAnchored(progress, _reverse);
					break;
				case FillType.WidthScale:
					ApplyProgressWidthScale(progress, _reverse);
					break;
				default:
					Logger.Error("Unknown base progress bar FillType");
					return;
			}
		}

		private void ApplyProgressFilled(float progress, bool reverse)
		{
			progressImage.type = Image.Type.Filled;
			// Fill origin index 1 when reversed, 0 otherwise.
			progressImage.fillOrigin = reverse ? 1 : 0;
			progressImage.fillAmount = progress;
		}

		private void ApplyProgressWidthScale(float progress, bool reverse)
		{
			var progressRectTransform = progressImage.rectTransform;
			if (_initialWidth == null)
				_initialWidth = progressRectTransform.rect.width;

			// Moves the pivot to the fixed edge and shifts the position by the pivot change times
			// the width, so the bar shrinks toward that edge. This assumes the rect is exactly _initialWidth wide at
			// that moment.
			if ((reverse && progressRectTransform.pivot.x < 1) || (!reverse && progressRectTransform.pivot.x > 0))
			{
				float oldPivotX = progressRectTransform.pivot.x;
				progressRectTransform.pivot = new Vector2(reverse ? 1 : 0, progressRectTransform.pivot.y);
				var pos = progressRectTransform.anchoredPosition;
				// Example: pivot 0.5, width 200, not reversed: x shifts by (0 - 0.5) * 200 = -100.
				float xPos = pos.x + ((reverse ? 1 : 0) - oldPivotX) * _initialWidth.Value;
				progressRectTransform.anchoredPosition = new Vector2(xPos, pos.y);
			}

			// Width is set relative to the current anchors, with the pivot fixed at the chosen
			// edge.
			float width = _initialWidth.Value * progress;
			progressRectTransform.SetSizeWithCurrentAnchors(RectTransform.Axis.Horizontal, width);
		}

		private void ApplyProgressAnchored(float progress, bool reverse)
		{
			// Only one anchor moves, so the image spans from the fixed edge to the progress
			// fraction of the parent's width.
			if (reverse)
			{
				progressImage.rectTransform.anchorMin = new Vector2(1 - progress, 0);
			}
			else
			{
				progressImage.rectTransform.anchorMax = new Vector2(progress, 1);
			}
		}

		public virtual void OnTap()
		{
			if (OnTapAction != null)
				OnTapAction.Invoke(this);
		}

		public void SetColor(Color color)
		{
			progressImage.color = color;
		}
	}
}
