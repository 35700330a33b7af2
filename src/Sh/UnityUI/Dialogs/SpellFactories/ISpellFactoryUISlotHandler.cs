/*
 * Handles spell factory UI input: clicks on locked, empty and filled battle slots, build slots,
 * ready spells and queue items, drop attempts returning a bool, and exposure of itself as slot
 * drag callbacks.
 */
using Sh.Settings;

namespace Sh.UnityUI.Dialogs.SpellFactories
{
    public interface ISpellFactoryUISlotHandler
    {
        void ClickOnLockedBattleSlot();

        void ClickOnEmptyBattleSlot(int slotIndex);

        void ClickOnBattleSlot(int slotIndex);

        void ClickOnBuildSlot(Spell spell);

        void ClickOnReadySpell(Spell spell, SpellFactoryUISlot slot);

        void ClickOnQueueItem(int index, Spell spell, UnityEngine.Transform slotTransform);

        bool TryDropSomethingOnSomething(DragItemBase dragged, DragItemBase target);

        SpellFactoryUISlot.IDragCallbacks AsSlotDragCallbacks();
    }
}
