/*
 * Shows the attacker and defender names with a single row of wave markers that tracks only the
 * defender side. Init shows both names and builds lastWaveNum + 1 markers starting at wave 0.
 * IncreaseWave moves the current marker forward for defender events only, and Hide deactivates the
 * names and destroys the markers.
 */
using System.Collections.Generic;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class SimpleNameWaveView : MonoBehaviour, IZoneNumView
	{
		private int              _curWave;

		[SerializeField] private Text              _attackerTextField;
		[SerializeField] private Text              _defenderTextField;
		[SerializeField] private SimpleWavePoint _wavePointPrefab;

		private readonly List<IWavePointView> _zonePoints = new List<IWavePointView>();

		public void Init(string attackerName, string defenderName, int lastWaveNum)
		{
			_attackerTextField.gameObject.SetActive(true);
			_attackerTextField.text = attackerName;
			_defenderTextField.gameObject.SetActive(true);
			_defenderTextField.text = defenderName;

			// The attacker values passed here are zero and are never read by InitWaves, which
			// builds markers only from the defender values.
			InitWaves(0, lastWaveNum + 1, 0, 0);
		}

		public void InitWaves(int attackerWaveCount, int defenderWaveCount, int attackerWaveNum, int defenderWaveNum)
		{
			foreach (IWavePointView point in _zonePoints)
			{
				point.Destroy();
			}
			_zonePoints.Clear();

			// With one wave or none, the row stays empty, although the old markers are still
			// cleared first.
			if (defenderWaveCount <= 1)
			{
				return;
			}

			for (int i = 0; i < defenderWaveCount; ++i)
			{
				// Clones are placed under the prefab's own parent, so they join the same layout as
				// the template object.
				SimpleWavePoint wavePoint = Instantiate(_wavePointPrefab, _wavePointPrefab.transform.parent, true);
				wavePoint.gameObject.SetActive(true);
				wavePoint.Init(i);
				_zonePoints.Add(wavePoint);
			}

			UpdateWaveNum(defenderWaveNum);
		}

		public void Hide()
		{
			_attackerTextField.gameObject.SetActive(false);
			_defenderTextField.gameObject.SetActive(false);
			foreach (IWavePointView point in _zonePoints)
			{
				point.Destroy();
			}
			_zonePoints.Clear();
		}

		private void UpdateWaveNum(int waveNum)
		{
			_curWave = waveNum;
			foreach (IWavePointView point in _zonePoints)
			{
				if (point.WaveNum == waveNum)
				{
					point.SetState(WavePointState.Current);
				}
				else if (point.WaveNum < waveNum)
				{
					point.SetState(WavePointState.Passed);
				}
				else
				{
					point.SetState(WavePointState.Next);
				}
			}
		}

		public void IncreaseWave(Side side)
		{
			if (side != Side.SIDE_DEFENDER)
			{
				return;
			}
			// The counter has no upper bound; once it passes the last marker, every marker shows
			// Passed.
			UpdateWaveNum(_curWave + 1);
		}
	}
}
