/*
 * Drives a page of stat tabs above a carousel of the location's units. Start rebuilds the unit
 * list, gathers every class stat those units have and records each unit's highest stat. It then
 * adds an all-units tab with null identifier data and one tab per stat, and activates either the
 * preferred stat's tab or the all tab. Choosing a tab sets the current stat, re-sorts the units by
 * it and hands them to the carousel; with no stat chosen, each unit is ranked by its own best
 * stat. Selection of a single unit is tracked separately by id and announced through
 * SelectedUnitChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Sh.Settings;
using Sh.Units;
using Sh.Units.Power;
using Sh.Units.Stats;
using Sh.Utils;
using UnityEngine.UI;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Sh.UnityUI
{
	public class PageControlUnits : PageControl
	{
	    [SerializeField] private PageControlTab _tabPrefab;
	    [SerializeField] private UnitManagementCarousel _carousel;

		public event Action SelectedUnitChanged;

		public bool IsForProduction { get; set; }

		public Func<DragItemBase, DragItemBase, bool> OnDropUnitCallback { get; set; }
		
		public int? SelectedUnitId { get; private set; }

        private readonly List<UnitStat> _allUnitStats = new List<UnitStat>();
        private readonly List<Unit> _allUnits = new List<Unit>();
        private readonly Dictionary<Unit, UnitStat> _unitToMaxStat = new Dictionary<Unit, UnitStat>();
        /// <summary>
        /// Null means the all-units tab is active; SetPreferredStat can set it before Start so that
        /// Start opens that stat's tab.
        /// </summary>
        private UnitStat? _currentStat;

        public UnitStat GetUnitStat(Unit unit)
        {
            // With a stat chosen, every unit is measured by it; otherwise each unit uses its own
            // best stat, and a unit absent from the map makes the indexer throw
            // KeyNotFoundException.
            if (_currentStat != null)
                return _currentStat.Value;

            return _unitToMaxStat[unit];
        }

	    protected void Start()
        {
            // The order matters: max stats need both the unit list and the stat list filled first.
            ClearUnits();
            ExtractUnits();
            ExtractUnitsStats();
            ExtractMaxStats();

            // Tab index 0 with null identifier data stands for all units; OnTabPressed turns that
            // null into a null current stat.
            var allTab = this.AddTab(0, Main.Instance.SpriteStorages.UnitStatIcons.GetSpiteByName("castle"), _tabPrefab);
	        allTab.SetIdentifierData(null);
			foreach (var unitStat in _allUnitStats)
			{
				var tab = this.AddTab((int) unitStat, Main.Instance.SpriteStorages.UnitStatIcons.GetSpriteByStat(unitStat), _tabPrefab);
                tab.SetIdentifierData(unitStat);
                if (_currentStat != null && _currentStat.Value == unitStat)
				{
					tab.Activate();
					OnTabPressed(tab);
				}
			}

            // Without a preferred stat the all tab is activated and pressed; with one, the
            // carousel is filled by that stat here.
            if (_currentStat != null)
				ShowByStat(_currentStat);
            else
            {
                allTab.Activate();
                OnTabPressed(allTab);
            }
        }
        
        /// <summary>
        /// Rebuilds the same data as Start but does not rebuild tabs or call Init on the carousel,
        /// which ClearUnits has just emptied.
        /// </summary>
        public void Refresh()
        {
            ClearUnits();
            ExtractUnits();
            ExtractUnitsStats();
            ExtractMaxStats();
        }

	    private void ClearUnits()
	    {
		    _allUnits.Clear();
		    _allUnitStats.Clear();
		    _unitToMaxStat.Clear();
		    _carousel.Clear();
		    _carousel.Refresh(CarouselRefreshStrategy.RememberRectIndex);
	    }

	    private void ExtractMaxStats()
		{
            foreach (var unit in _allUnits)
            {
                if (unit.IsChild())
                    continue;
                
                var stats = unit.GetStats();
                var maxValue = 0;
                UnitStat? bestStat = null;
                foreach (var stat in _allUnitStats)
                {
                    // The first stat is always taken, and a later one replaces it only if strictly
                    // greater, so ties keep the earlier stat; for example, values 5, 7, 7 choose
                    // the second stat.
                    if (bestStat == null || maxValue < stats.GetCurrent(stat).ExactInt())
                    {
                        bestStat = stat;
                        maxValue = stats.GetCurrent(stat).ExactInt();
                    }
                }

                // A unit is left out of the map only when _allUnitStats is empty.
                if (bestStat != null)
                    _unitToMaxStat[unit] = bestStat.Value;
            }
		}

	    private void ExtractUnits()
        {
            // Units in a queue and child units are excluded.
            _allUnits.AddRange(Game.Instance.Location.Units.Where(unit => !unit.InQueue && !unit.IsChild()));
        }

	    private void ExtractUnitsStats()
		{
			foreach (var unit in _allUnits)
			{
				// Stats are appended in first-seen order across units, following the order
				// DataHelper returns for each unit, and duplicates are skipped.
				foreach (var unitValue in DataHelper.GetSortedClassesValues(unit.GetStats(), LocationResourcesContext.Instance))
				{
                    if (!_allUnitStats.Contains(unitValue.GetStat()))
                        _allUnitStats.Add(unitValue.GetStat());
				}
			}
		}

		protected override void OnTabPressed(PageControlTab tab)
		{
			base.OnTabPressed(tab);
            // The all tab stores null, so the as-cast gives a null stat; a stat tab gives its
            // boxed UnitStat.
            var unitsStat = tab.GetIdentifierData() as UnitStat?;
			ShowByStat(unitsStat);
		}

        private void ShowByStat(UnitStat? unitStat)
        {
            // Showing the stat that is already current passes forceRefresh true to the carousel.
            var forceRefresh = _currentStat == unitStat;
            _currentStat = unitStat;

            _allUnits.Sort(UnitsComparatorByCurrentStat);
            _carousel.Init(_allUnits, this, forceRefresh);
        }

		private int UnitsComparatorByCurrentStat(Unit lhs, Unit rhs)
		{
			// Sorts in descending order of the measured stat: for example, lhs 3 and rhs 8 give 5,
			// which places rhs first. Ties favour units working in a barracks, then higher
			// PowerHelper power.
			var result = rhs.GetStats().GetCurrent(GetUnitStat(rhs)).ExactInt() - lhs.GetStats().GetCurrent(GetUnitStat(lhs)).ExactInt();
			if (result == 0)
			{
				var lhsFromBarrack = IsFromBarrack(lhs) ? 1 : 0;
				var rhsFromBarrack = IsFromBarrack(rhs) ? 1 : 0;
				result = rhsFromBarrack - lhsFromBarrack;
				if (result == 0)
				{
					result = PowerHelper.FromUnit(rhs) - PowerHelper.FromUnit(lhs);
				}
			}

			return result;
		}

        private bool IsFromBarrack(Unit unit)
        {
            // A unit with no worker, or a worker with no current working room, does not count as
            // from a barracks.
            if (unit.GetWorker() == null || unit.GetWorker().CurrentWorkingRoom == null)
            {
                return false;
            }
            return unit.GetWorker().CurrentWorkingRoom.Room.Type == Room.Types.Type.BARRACKS;
        }

		#region External Methods

        public void SetSelectedUnit(int unitId)
        {
			SelectedUnitId = unitId;
            if (SelectedUnitChanged != null)
                SelectedUnitChanged();
        }

        public void DeselectUnit()
        {
            SelectedUnitId = null;
          if (SelectedUnitChanged != null)
                SelectedUnitChanged();
        }
        
        public void SelectByStat(UnitStat? stat, bool force)
        {
            // Unless forced, asking for the stat that is already current does nothing.
            if (!force && stat == _currentStat)
                return;
            // A null stat is mapped to UNKNOWN_UNIT_STAT's numeric value, which is used as the tab
            // index.
            SelectTab((int) (stat ?? UnitStat.UNKNOWN_UNIT_STAT));
        }
        
        public void SetPreferredStat(UnitStat stat)
        {
            // The stat is stored first so that a call before Start makes Start open this tab.
            // Force is needed because _currentStat now equals stat, so SelectByStat would
            // otherwise return early.
            _currentStat = stat;
            SelectByStat(_currentStat, true);
        }

		#endregion
	}
}
