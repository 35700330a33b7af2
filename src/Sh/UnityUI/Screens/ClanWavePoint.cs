/*
 * Draws one wave marker in the clan war display. SetState picks a colour from the state (for
 * upcoming waves, also from whether the marker is on the enemy side) and sets a target scale.
 * Update then eases the point's scale toward that target each frame until it is within
 * Mathf.Epsilon, then snaps to it and stops.
 */
using Sh.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class ClanWavePoint : MonoBehaviour, IWavePointView
	{
		private static readonly Color _selectedColor = UIUtils.HexToColor("f8f672");
		private static readonly Color _friendlyColor = UIUtils.HexToColor("71f77f");
		private static readonly Color _hostileColor  = UIUtils.HexToColor("fa5b46");
		private static readonly Color _emptyColor    = UIUtils.HexToColor("00000066");
		private static readonly Color _passedColor   = UIUtils.HexToColor("7c7c7c");

		[SerializeField] private RectTransform _point;
		[SerializeField] private Image _pointImage;
		private const            float _timeScale = 4f;

		private readonly Vector3 _selectedScale = Vector3.one;
		private readonly Vector3 _defaultScale = new Vector3(0.75f, 0.75f , 0.75f);
		private          Vector3 _targetScale;
		private          bool    _scaleInProgress;
		private bool _isEnemy;

		public int WaveNum { get; private set; }

		public void Init(int waveNum, bool isEnemy)
		{
			_isEnemy = isEnemy;
			WaveNum = waveNum;
		}

		public void SetState(WavePointState state)
		{
			// Only Current grows to full scale; every other state returns to 0.75.
			_targetScale = _defaultScale;
			switch (state)
			{
				case WavePointState.Next:
					_pointImage.color = _isEnemy? _hostileColor : _friendlyColor;
					break;
				case WavePointState.Current:
					_pointImage.color = _selectedColor;
					_targetScale = _selectedScale;
					break;
				case WavePointState.Passed:
					_pointImage.color = _passedColor;
					break;
				case WavePointState.Unavailable:
					_pointImage.color = _emptyColor;
					break;
			}

			// Easing restarts even when the target has not changed; Update stops it again once the
			// scale matches.
			_scaleInProgress = true;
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
			if ((_point.localScale - _targetScale).magnitude > Mathf.Epsilon)
			{
				// Lerping by deltaTime times 4 closes a fixed fraction of the remaining gap each
				// frame, so the approach slows as it nears the target and the snap below ends it.
				_point.localScale = Vector3.Lerp(_point.localScale, _targetScale, Time.deltaTime * _timeScale);
			}
			else
			{
				_point.localScale = _targetScale;
				_scaleInProgress = false;
			}
		}
	}
}
