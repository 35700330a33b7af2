/*
 * Fills a grid with one slot per randomly generated skill for a unit, then sets the content height
 * to fit its rows. Clicking a slot adds that skill to the unit's skill container, raises the
 * unit's equipment change event and hides the dialog. Awake must run before Init because Awake
 * creates the list that Init fills, and OnDestroy detaches the click handler from every slot in
 * it.
 */
using System.Collections.Generic;
using Sh.ServerInteraction;
using Sh.ServerInteraction.OfflineMode.Generators;
using Sh.Settings;
using Sh.Units;
using UnityEngine;
using UnityEngine.UI;

namespace Sh.UnityUI
{
    public class SelectSkillDialog : BaseDialog
    {
        [SerializeField] private RectTransform         _content;
        [SerializeField] private GameObject            _slot;
        /// <summary>
        /// Holds each slot created by Init so that OnDestroy can unsubscribe OnClick from it.
        /// </summary>
        private IList<InventorySkill> _inventorySkills;
        /// <summary>
        /// Used only in the height calculation, so it must match the grid's real column count.
        /// </summary>
        private int                   _columnCount = 3;

        private void Awake()
        {
            _inventorySkills = new List<InventorySkill>();
        }

        private void OnDestroy()
        {
            foreach (var skill in _inventorySkills)
            {
                skill.onClickDelegate -= OnClick;
            }
        }

        public void Init(Unit unit, IList<SkillTreeLeaf.Types.WeighedSkill> weighedSkillsList, UnitStat statType, int statValue)
        {
            foreach (var weighedSkill in weighedSkillsList)
            {
                var ss = OfflineSkillGenerator.GenerateRandomSkill(weighedSkill, statType, statValue);
                // A skill for which the generator returns null gets no slot and does not count
                // toward the height.
                if (ss == null) continue;

                var us = UnitSkill.Create(statValue);
                us.Load(ss);
                var go  = Instantiate(_slot);
                var inv = go.GetComponent<InventorySkill>();
                inv.IsNotAppliedShow = true;
                inv.SetSkill(us);
                inv.Unit             = unit;
                inv.onClickDelegate += OnClick;
                // Passing false keeps the prefab's local transform values rather than its world
                // position.
                go.transform.SetParent(_content.transform, false);
                _inventorySkills.Add(inv);
            }

            var    gridLayout = _content.GetComponentInChildren<GridLayoutGroup>();
            // Row pitch is one cell height plus the vertical spacing.
            var    cellSize   = gridLayout.cellSize.y + gridLayout.spacing.y;
            var    oldSize    = _content.sizeDelta;
            // Rows come from integer division rounded up, then half a cell is added. With 7 skills
            // and 3 columns, that gives 3 rows, so the height is 3.5 cell heights.
            _content.sizeDelta = new Vector2(oldSize.x, cellSize * (0.5f + (_inventorySkills.Count + _columnCount - 1) / _columnCount));
        }

        private void OnClick(InventorySkill inventorySkill)
        {
            var skill = inventorySkill.UnitSkill;
            // Uses the Unit that Init assigned to the slot.
            inventorySkill.Unit.GetAllSkillsContainer().Add(skill.StoredSkill);
            RefreshUnitInfo(inventorySkill.Unit);
            Hide(false);
        }

        private void RefreshUnitInfo(Unit unit)
        {
            unit.GetEquipmentContainer().OnItemsChanged.Call();
        }
    }
}
