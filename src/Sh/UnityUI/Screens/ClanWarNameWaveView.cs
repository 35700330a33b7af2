/*
 * Builds a two-row wave progress display for a clan war battle, one row of wave points each for
 * attacker and defender, with clan name, emblem and a caption naming the current wave. Init fills
 * a per-side lookup of wave names, gives both rows the same number of points and paints the first
 * state. IncreaseWave advances one side's counter and repaints both rows, and Hide deactivates the
 * clan labels and destroys every point. Current wave numbers start at zero and only grow through
 * IncreaseWave.
 */
using System;
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.Settings;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI.Screens
{
	public class ClanWarNameWaveView : MonoBehaviour, IZoneNumView
	{
		[SerializeField] private ClanNameWithEmblem _attackerClanInfo;
		[SerializeField] private ClanNameWithEmblem _defenderClanInfo;
		[SerializeField] private Transform _attackerWaveRoot;
		[SerializeField] private Transform _defenderWaveRoot;
		[SerializeField] private ClanWavePoint _wavePointPrefab;
		[SerializeField] private Text _attackerWaveName;
		[SerializeField] private Text _defenderWaveName;

		private int _attackerWaveNum;
		private int _defenderWaveNum;
		private int _lastAttackerWaveNum;
		private int _lastDefenderWaveNum;
		private readonly List<IWavePointView>                   _attackerZonePoints = new List<IWavePointView>();
		private readonly List<IWavePointView>                   _defenderZonePoints = new List<IWavePointView>();
		private readonly Dictionary<int, string> _attackerWaveNames  = new Dictionary<int, string>();
		private readonly Dictionary<int, string> _defenderWaveNames  = new Dictionary<int, string>();

		public void Init(OpponentInfo attacker, OpponentInfo defender, int lastAttackerWaveNum, int lastDefenderWaveNum, int maxWaveCount)
		{
			foreach (WaveInfo info in attacker.WaveInfosList)
			{
				// A later entry with the same WaveNum overwrites an earlier one, so each wave
				// number maps to one name.
				_attackerWaveNames[info.WaveNum] = info.Name;
			}
			foreach (WaveInfo info in defender.WaveInfosList)
			{
				_defenderWaveNames[info.WaveNum] = info.Name;
			}

			_lastDefenderWaveNum = lastDefenderWaveNum;

			_attackerClanInfo.gameObject.SetActive(true);
			if (attacker.Clan != null)
			{
				_attackerClanInfo.Init(attacker.Clan.Name, attacker.Clan.Standard);
			}
			else
			{
				// Without a clan, the opponent's own name is shown and no emblem is passed.
				_attackerClanInfo.Init(attacker.Name, null);
			}
			_defenderClanInfo.gameObject.SetActive(true);
			if (defender.Clan != null)
			{
				_defenderClanInfo.Init(defender.Clan.Name, defender.Clan.Standard);
			}
			else
			{
				_defenderClanInfo.Init(defender.Name, null);
			}

			_lastAttackerWaveNum = lastAttackerWaveNum;

			// Wave numbers are zero-based, so each row needs at least one point past the highest
			// last wave: last waves 2 and 4 with maxWaveCount 3 give maxWaveNum 4, and both rows
			// get 5 points.
			int maxWaveNum = Math.Max(lastAttackerWaveNum, lastDefenderWaveNum);
			if (maxWaveCount < maxWaveNum + 1)
			{
				maxWaveCount = maxWaveNum + 1;
			}
			CreateWaves(maxWaveCount, _attackerWaveRoot, _attackerZonePoints);
			CreateWaves(maxWaveCount, _defenderWaveRoot, _defenderZonePoints);

			UpdateWaves();
		}

		public void Hide()
		{
			_attackerClanInfo.gameObject.SetActive(false);
			_defenderClanInfo.gameObject.SetActive(false);
			foreach (IWavePointView point in _attackerZonePoints)
			{
				point.Destroy();
			}
			_attackerZonePoints.Clear();
			foreach (IWavePointView point in _defenderZonePoints)
			{
				point.Destroy();
			}
			_defenderZonePoints.Clear();
		}

		private void CreateWaves(int totalWaveCount, Transform root, IList<IWavePointView> container)
		{
			for (int i = 0; i < totalWaveCount; ++i)
			{
				var wavePoint = Instantiate(_wavePointPrefab, root, true);
				wavePoint.gameObject.SetActive(true);
				// Points under the defender root are flagged as enemy, which ClanWavePoint uses to
				// colour upcoming waves as hostile.
				wavePoint.Init(i, root == _defenderWaveRoot);
				container.Add(wavePoint);
			}
		}

		private void UpdateWaves()
		{
			UpdateWaveNum(_attackerZonePoints, _attackerWaveNum, _lastAttackerWaveNum);
			// A wave with no entry in the lookup shows an empty caption.
			_attackerWaveName.text = _attackerWaveNames.ContainsKey(_attackerWaveNum) ? _attackerWaveNames[_attackerWaveNum] : string.Empty;

			UpdateWaveNum(_defenderZonePoints, _defenderWaveNum, _lastDefenderWaveNum);
			_defenderWaveName.text = _defenderWaveNames.ContainsKey(_defenderWaveNum) ? _defenderWaveNames[_defenderWaveNum] : string.Empty;
		}

		/// <summary>
		/// A point beyond maxWaveNum is Unavailable whatever the current wave is; otherwise it is
		/// Current, Passed or Next relative to currentWaveNum. Example: current 1, last 2, points 0
		/// to 4 give Passed, Current, Next, Unavailable, Unavailable.
		/// </summary>
		private void UpdateWaveNum(IList<IWavePointView> points, int currentWaveNum, int maxWaveNum)
		{
			foreach (IWavePointView point in points)
			{
				if (point.WaveNum > maxWaveNum)
				{
					point.SetState(WavePointState.Unavailable);
				}
				else if (point.WaveNum == currentWaveNum)
				{
					point.SetState(WavePointState.Current);
				}
				else if (point.WaveNum < currentWaveNum)
				{
					point.SetState(WavePointState.Passed);
				}
				else
				{
					point.SetState(WavePointState.Next);
				}
			}
		}

		/// <summary>
		/// Any other side changes no counter but still repaints. The counter has no upper bound;
		/// once it passes the last wave, no point is Current, and the points up to the last wave
		/// show Passed.
		/// </summary>
		public void IncreaseWave(Side side)
		{
			if (side == Side.SIDE_ATTACKER)
			{
				_attackerWaveNum++;
			}
			else if (side == Side.SIDE_DEFENDER)
			{
				_defenderWaveNum++;
			}

			UpdateWaves();
		}
	}
}
