/*
 * Shows a health bar over a unit while it is damaged and Game.IsOurNormalLocation holds, checking
 * once a second. The bar is made from a prefab and added to the unit's GUI container on first
 * need, then fed the maximum and current health. It is removed from the container when the unit
 * heals, the location changes, or the component is destroyed.
 */
using UnityEngine;

namespace Sh.UnityUI.LocationObjectsElements
{
	public class UnitHealthVisualizer : MonoBehaviour
	{
		private UnitHealthBar _progressBar;
		private Units.Unit _unit;
		private float _lastUpdateTime;
		private const float _updateTimeout = 1f;


		protected void Start()
		{
			_unit = GetComponent<Units.Unit>();
		}

		private void SetCurrentProgress()
		{
			Units.Stats.IUnitStatsProvider provider = _unit.GetModifiedStats();
			// Passes the modified maximum health first, then the current health, both as exact
			// ints.
			_progressBar.SetProgress(provider.GetBaseWithModifiers(Settings.UnitStat.HEALTH).ExactInt(), provider.GetCurrent(Settings.UnitStat.HEALTH).ExactInt());
		}

		private void Update()
		{
			// With _lastUpdateTime starting at 0, the first check runs once Time.time reaches one
			// second.
			if (Time.time >= _lastUpdateTime + _updateTimeout)
			{
				_lastUpdateTime = Time.time;
				UpdateHealthBar();
			}
		}

		private void OnDestroy()
		{
			TryRemoveProgressBar();
		}

		private void UpdateHealthBar()
		{
			if (_unit.GetModifiedStats().Helper().IsDamaged() && Game.IsOurNormalLocation())
			{
				// The bar is created once and reused on later ticks until it is removed.
				if (ReferenceEquals(_progressBar, null))
				{
					_progressBar = Instantiate(Resources.Load<UnitHealthBar>("Prefabs/Gui/Components/ProgressBars/UnitHealthBar"));
					GetComponent<Units.Unit>().GuiContainer.AddGuiObject(_progressBar);
				}
				SetCurrentProgress();
			}
			else
			{
				TryRemoveProgressBar();
			}
		}

		private void TryRemoveProgressBar()
		{
			if (_progressBar == null)
			{
				return;
			}

			Units.Unit unit = GetComponent<Units.Unit>();
			if (unit == null)
			{
				return;
			}

			unit.GuiContainer.RemoveGuiObject(_progressBar);
			_progressBar = null;
		}
	}
}
