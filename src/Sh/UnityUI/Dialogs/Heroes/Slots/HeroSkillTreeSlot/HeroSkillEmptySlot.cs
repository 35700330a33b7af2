/*
 * Data for a skill tree slot that holds no item. It shows no icon, has a plus icon only when the
 * tree is mutable, and on click reports its slot index and slot type to the given delegate. Its
 * background follows the friendliness flag in the same way as filled dialog slots that have a
 * level.
 */
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;
using Sh.UI;
using UnityEngine;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot
{
    public class HeroSkillEmptySlot : IHeroSkillTreeData
    {
        /// <summary>
        /// Receives the index and type of the empty slot, so the handler can offer items that fit
        /// that slot.
        /// </summary>
        public delegate void EmptySlotClickDelegate(int emptySlotIndex, SlotType emptySlotType);

        private readonly bool _isMutable;
        private readonly EmptySlotClickDelegate _onSlotClickDelegate;
        private readonly HeroDialog.SlotView _slotView;
        private readonly bool _isFriendly;

        public HeroSkillEmptySlot(HeroDialog.SlotView slotView, bool isMutable, bool isFriendly, EmptySlotClickDelegate onSlotClickDelegate)
        {
            _isMutable = isMutable;
            _isFriendly = isFriendly;
            _onSlotClickDelegate = onSlotClickDelegate;
            _slotView = slotView;
        }

        /// <summary>
        /// No item backs an empty slot, so callers must handle a null result.
        /// </summary>
        public IHeroConstellationItem GetItemData()
        {
            return null;
        }

        public bool HasPlusIcon()
        {
            return _isMutable;
        }

        public bool NeedShowIcon()
        {
            return false;
        }

        public bool NeedDesaturatedIcon()
        {
            return false;
        }

        /// <summary>
        /// Uniqueness comes from the slot view's type, not from any item.
        /// </summary>
        public bool IsUnique()
        {
            return _slotView.slotType == SlotType.UNIQUE;
        }

        public bool IsActive()
        {
            return false;
        }

        public bool IsEmptyLevel()
        {
            return false;
        }

        public bool CanDrag()
        {
            return false;
        }

        /// <summary>
        /// Calls the delegate without a null check, so a caller should test CanClick first.
        /// </summary>
        public void OnClick()
        {
            _onSlotClickDelegate(_slotView.slotIndex, _slotView.slotType);
        }

        public Color GetBackgroundColor()
        {
            return _isFriendly
                ? HeroGuiHelper.lightBlue.HexToColor()
                : HeroGuiHelper.redColor.HexToColor();
        }

        public int GetSlotIndex()
        {
            return _slotView.slotIndex;
        }

        public override string ToString()
        {
            return "HeroSkillEmptySlot";
        }

        /// <summary>
        /// Clickable only when a click delegate was supplied.
        /// </summary>
        public bool CanClick()
        {
            return _onSlotClickDelegate != null;
        }
    }
}
