/*
 * Slot data that starts empty, holding only a drop handler. SetSpell fills it, and IsEmpty is true
 * whenever Spell is null, including after SetSpell with null.
 */
namespace Sh.UnityUI.Dialogs.Crusade.CreateSquad
{
    using Sh.Settings;
    using System;

    public class CrusadeSpellsCarouselItemData
    {
        public CrusadeSpellsCarouselItemData(Func<DragItemBase, DragItemBase, bool> dropAction)
        {
            this.DropAction = dropAction;
        }

        public Spell Spell { get; private set; }

        public int Grade { get; private set; }

        public Func<DragItemBase, DragItemBase, bool> DropAction { get; private set; }

        public bool IsEmpty()
        {
            return Spell == null;
        }

        public void SetSpell(Spell spell, int grade)
        {
            this.Spell = spell;
            this.Grade = grade;
        }
    }
}
