/*
 * Draws a row of wave markers and relays the previous and next button clicks to handlers that can
 * be replaced. SetWaves keeps one marker per wave in _waves. It takes markers from the hidden pool
 * in _storedWaves and returns them there, so markers are reused rather than destroyed. Each marker
 * gets its passed or active look, its selection scale, and a select callback that reports a
 * different wave to the caller.
 */
using Sh.Coop.BattleMap.Enemies;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Dialogs.Coop.BattleMap
{
	public class CoopBattlePointWaveView : MonoBehaviour
	{
		[SerializeField]
		private Button _previousWaveButton;
		[SerializeField]
		private Button _nextWaveButton;
		[SerializeField]
		private Text _waveDescriptionLabel;
		[SerializeField]
		private RectTransform _wavesHolder;
		[SerializeField]
		private CoopBattlePointWavePoint _wavePrefab;

		private Action _previousWaveHandler;
		private Action _nextWaveHandler;

		private readonly List<CoopBattlePointWavePoint> _storedWaves = new List<CoopBattlePointWavePoint>();
		private readonly List<CoopBattlePointWavePoint> _waves = new List<CoopBattlePointWavePoint>();

		protected void Awake()
		{
			_previousWaveButton.onClick.AddListener(() =>
			{
				if (_previousWaveHandler != null)
				{
					_previousWaveHandler();
				}
			});

			_nextWaveButton.onClick.AddListener(() =>
			{
				if (_nextWaveHandler != null)
				{
					_nextWaveHandler();
				}
			});
		}

		/// <summary>
		/// Takes the most recently stored marker first (last in, first out) and moves it to the end
		/// of the holder, so the sibling order matches the order markers are added to _waves.
		/// </summary>
		private CoopBattlePointWavePoint RestorePoint()
		{
			CoopBattlePointWavePoint point;
			if (_storedWaves.Count > 0)
			{
				point = _storedWaves[_storedWaves.Count - 1];
				_storedWaves.RemoveAt(_storedWaves.Count - 1);
				point.transform.SetAsLastSibling();
			}
			else
			{
				point = Instantiate(_wavePrefab, _wavesHolder, false);
			}

			point.gameObject.SetActive(true);
			return point;
		}


		private void StorePoint(CoopBattlePointWavePoint point)
		{
			point.gameObject.SetActive(false);
			_storedWaves.Add(point);
		}


		public void SetPreviousButtonHandler(Action clickHandler)
		{
			_previousWaveHandler = clickHandler;
		}

		public void SetNextButtonHandler(Action clickHandler)
		{
			_nextWaveHandler = clickHandler;
		}

		public void SetWaveDescription(string text)
		{
			_waveDescriptionLabel.text = text;
		}

		public void SetWaves(IList<ICoopWave> waves, ICoopWave currentWave, Action<ICoopWave> selectHandler)
		{
			// Markers are updated in place only when the wave count is unchanged. For example,
			// going from 5 waves to 5 rebinds the same five markers. Going from 5 to 6 returns all
			// five to the pool and then restores six.
			var recreate = waves.Count != _waves.Count;

			if (recreate)
			{
				foreach (var wavePoint in _waves)
				{
					StorePoint(wavePoint);
				}
				_waves.Clear();
			}

			for (var i = 0; i < waves.Count; i++)
			{
				var waveData = waves[i];
				var currentWaveData = waveData;

				var wavePoint = recreate ? RestorePoint() : _waves[i];
				if (recreate)
				{
					_waves.Add(wavePoint);
				}

				// The closure captures currentWave from this call. SetSelected(true) below runs
				// this handler at once for the current wave, but the number check makes that call
				// do nothing, so the caller is notified only for other waves.
				wavePoint.SetSelectHandler(() =>
				{
					if (currentWaveData.GetWaveNumber() != currentWave.GetWaveNumber())
					{
						selectHandler(currentWaveData);
					}
				});

				if (waveData.IsPassed())
				{
					wavePoint.SetPassedState();
				}
				else
				{
					wavePoint.SetActiveState();
				}
				wavePoint.SetSelected(waveData.GetWaveNumber() == currentWave.GetWaveNumber());
			}
		}
	}
}
