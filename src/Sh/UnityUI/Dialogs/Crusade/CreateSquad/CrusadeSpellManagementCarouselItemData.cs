/*
 * Data for one spell management cell: the spell, its grade, a drop handler, and a count that
 * starts equal to MaxCount. The parameterless constructor leaves Spell null, which cells render as
 * empty.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.Settings;
    using System;

    public class CrusadeSpellManagementCarouselItemData
    {
        public CrusadeSpellManagementCarouselItemData() { }

        public CrusadeSpellManagementCarouselItemData(Spell spell, Func<DragItemBase, DragItemBase, bool> dropAction, int grade, int count)
        {
            this.Spell = spell;
            this.DropAction = dropAction;
            this.Grade = grade;

            this.MaxCount = this.Count = count;
        }

        public Spell Spell { get; private set; }

        public int Grade { get; private set; }

        public int MaxCount { get; private set; }

        public int Count { get; private set; }

        public Func<DragItemBase, DragItemBase, bool> DropAction { get; private set; }

        /// <summary>
        /// Changes Count only; MaxCount keeps the value from construction, and no range check is
        /// applied.
        /// </summary>
        public void UpdateCount(int count)
        {
            this.Count = count;
        }
    }
}
