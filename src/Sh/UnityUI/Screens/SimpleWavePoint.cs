/*
 * Draws a sprite-based wave marker. SetState swaps the sprite for Next, Current or Passed, clears
 * it for any other state, and then measures the new sprite's native size as a target. Update eases
 * the rect's sizeDelta toward that target each frame and snaps to it once within one unit. Init
 * must run before SetState because it caches the RectTransform.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class SimpleWavePoint : MonoBehaviour, IWavePointView
	{
		[SerializeField] private Image  _pointImage;
		[SerializeField] private Sprite _next;
		[SerializeField] private Sprite _current;
		[SerializeField] private Sprite _passed;
		private const float _timeScale = 4f;
		private const float _scaleDelta = 1f;

		private Vector2     _targetSize;
		private bool        _scaleInProgress;
		private RectTransform _pointRectTransform;

		public int WaveNum { get; private set; }

		public void Init(int waveNum)
		{
			WaveNum = waveNum;
			_pointRectTransform = _pointImage.transform as RectTransform;
		}
		
		public void SetState(WavePointState state)
		{
			switch (state)
			{
				case WavePointState.Next:
					_pointImage.sprite = _next;
					break;
				case WavePointState.Current:
					_pointImage.sprite = _current;
					break;
				case WavePointState.Passed:
					_pointImage.sprite = _passed;
					break;
				default:
					_pointImage.sprite = null;
					break;
			}

			_scaleInProgress = true;

			// SetNativeSize is used only to read the target size; the previous size is restored at
			// once so that the change animates instead of jumping.
			Vector2 sizeDelta = _pointRectTransform.sizeDelta;
			_pointImage.SetNativeSize();
			_targetSize = _pointRectTransform.sizeDelta;
			_pointRectTransform.sizeDelta = sizeDelta;
		}

		public void Destroy()
		{
			Destroy(gameObject);
		}

		private void Update()
		{
			if (!_scaleInProgress)
			{
				return;
			}

			// Each lerp step closes only a fraction of the gap, so the one-unit threshold and the
			// snap below are what end the animation.
			if ((_pointRectTransform.sizeDelta - _targetSize).magnitude > _scaleDelta)
			{
				_pointRectTransform.sizeDelta = Vector2.Lerp(_pointRectTransform.sizeDelta, _targetSize, Time.deltaTime * _timeScale);
			}
			else
			{
				_pointRectTransform.sizeDelta = _targetSize;
				_scaleInProgress = false;
			}
		}
	}
}
