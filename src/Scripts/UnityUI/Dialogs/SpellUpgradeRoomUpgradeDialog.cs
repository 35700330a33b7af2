/*
 * Lists the spells that have a grade tied to the room's next grade, and shows a warning when the
 * room upgrade is restricted. Clicking a slot opens a centered info tooltip for that spell's
 * matching grade.
 */
using Sh.Checkers;
using Sh.Rooms;
using Sh.Settings;
using Sh.UI;
using Sh.UnityUI.Dialogs.SpellFactories;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace Scripts.UnityUI.Dialogs
{
    public class SpellUpgradeRoomUpgradeDialog : Sh.UnityUI.BaseUpgradeRoomDialog
    {
        [SerializeField] GameObject _warningContainer;
        [SerializeField] GameObject _noWarningCompensator;
        [SerializeField] RectTransform _spellsContainer;
        [SerializeField] SpellFactoryUISlot _slotPrefab;

        protected override void InitUpgradeRoom()
        {
            bool isUpgradeRestricted = _upgradeRoom.UpgradeRestricted();
            if (isUpgradeRestricted)
            {
                SetWarning();
            }
            // Exactly one of these two objects is active, so the layout keeps its shape whether or
            // not the warning shows.
            _warningContainer.SetActive(isUpgradeRestricted);
            _noWarningCompensator.SetActive(!isUpgradeRestricted);

            List<Spell> spells = Sh.DataHelper.Spells.GetSpellsForUpgradeFactory(room.Room.Id);
            int nextRoomGrade = room.Room.Grade + 1;
            // Keeps a spell only if one of its grades names the next room grade: a room at grade 2
            // keeps spells that have a grade whose UpgradeRoomGrade is 3.
            spells = spells.Where(spell => spell.GradesList.Any(grade => grade.UpgradeRoomGrade == nextRoomGrade)).ToList();
            spells.Sort(SpellUpgradeFactoryDialog.SortSpells);
            _spellsContainer.DestroyChildren();
            foreach (Spell spell in spells)
            {
                SpellFactoryUISlot uiSlot = Instantiate(_slotPrefab, _spellsContainer, false);
                Spell spellCopy = spell;
                uiSlot.InitAsInfo(spell, true, false, () => OnSpellClick(spellCopy));
            }
        }

        void OnSpellClick(Spell spell)
        {
            int nextRoomGrade = room.Room.Grade + 1;
            Spell.Types.Grade spellGrade = spell.GradesList.FirstOrDefault(grade => grade.UpgradeRoomGrade == nextRoomGrade);
            if (spellGrade == null)
            {
                Sh.Utils.Log.Logger.Error("SpellUpgradeRoomUpgradeDialog.OnSpellClick no nextSpellGrade");
                // When no grade matches, the error is logged and the spell's last grade is shown
                // instead, so the tooltip still opens.
                spellGrade = spell.GradesList.Last();
            }
            SpellFactoryInfoTooltip tooltip = Sh.Main.Instance.GuiManager.ShowTooltip<SpellFactoryInfoTooltip>(this, Vector3.zero);
            tooltip.InitAsInfo(spell, spellGrade.Grade_, false);
            tooltip.ShowInCenter(this.GetComponent<RectTransform>());
        }
    }
}
