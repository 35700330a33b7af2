/*
 * Data for an item placed in the hero's skill tree. It shows the item icon, desaturated at level
 * 0, on a dark blue background. On click it passes the item id to the delegate, and it allows
 * dragging only when the item has a level and the tree is mutable.
 */
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;
using Sh.UI;
using UnityEngine;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot
{
    public class HeroSkillTreeSlotData : IHeroSkillTreeData
    {
        private readonly IHeroConstellationItem _itemData;
        private readonly bool _isMutable;

        /// <summary>
        /// May be null; CanClick reports whether it was given, and OnClick calls it without
        /// checking.
        /// </summary>
        private readonly HeroConstellationItemSlotView.OnSlotClickDelegate _onSlotClickDelegate;

        public HeroSkillTreeSlotData(IHeroConstellationItem itemData, bool isMutable, HeroConstellationItemSlotView.OnSlotClickDelegate onSlotClickDelegate)
        {
            _itemData = itemData;
            _isMutable = isMutable;
            _onSlotClickDelegate = onSlotClickDelegate;
        }

        public IHeroConstellationItem GetItemData()
        {
            return _itemData;
        }

        public bool HasPlusIcon()
        {
            return false;
        }

        public bool NeedShowIcon()
        {
            return true;
        }

        /// <summary>
        /// Matches IsEmptyLevel, so an item at level 0 draws greyed out.
        /// </summary>
        public bool NeedDesaturatedIcon()
        {
            return IsEmptyLevel();
        }

        /// <summary>
        /// Only relics with a UNIQUE slot type count as unique.
        /// </summary>
        public bool IsUnique()
        {
            return _itemData.IsRelic() && _itemData.AsRelic().GetSlotType() == SlotType.UNIQUE;
        }

        public bool IsActive()
        {
            return false;
        }

        public bool IsEmptyLevel()
        {
            return _itemData.GetCurrentLevel() == 0;
        }

        public void OnClick()
        {
            _onSlotClickDelegate(_itemData.GetId());
        }

        public Color GetBackgroundColor()
        {
            return HeroGuiHelper.darkBlue.HexToColor();
        }

        /// <summary>
        /// For example, a level 2 item in a mutable tree can be dragged, while a level 0 item or a
        /// read-only tree cannot.
        /// </summary>
        public bool CanDrag()
        {
            return !IsEmptyLevel() && _isMutable;
        }

        public override string ToString()
        {
            return "HeroSkillThreeSlotData slotId: " + _itemData.GetId();
        }

        public bool CanClick()
        {
            return _onSlotClickDelegate != null;
        }
    }
}
