/*
 * Adapts one constellation item to the skill-tree slot interface for the hero's usable slots. The
 * icon is always shown, and desaturated while the item is at level 0. Clicks pass the item id to
 * an optional delegate, and the item can be dragged only when it has a level and the controller is
 * mutable.
 */
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;
using Sh.UI;
using UnityEngine;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot
{
    /// <summary>
    /// Hero's usable slot; unlike the tree slot it marks active battle talents and colours by side.
    /// </summary>
    public class HeroSkillUsableSlotData : IHeroSkillTreeData
    {
        private readonly IHeroConstellationItem _itemData;
        private readonly bool _isMutable;
        private readonly bool _isFriendly;

        /// <summary>
        /// May be null; it receives the item id rather than a slot index.
        /// </summary>
        private readonly HeroConstellationItemSlotView.OnSlotClickDelegate _onSlotClickDelegate;

        public HeroSkillUsableSlotData(IHeroConstellationItem itemData, bool isMutable, bool isFriendly, HeroConstellationItemSlotView.OnSlotClickDelegate onSlotClickDelegate)
        {
            _itemData = itemData;
            _isMutable = isMutable;
            _isFriendly = isFriendly;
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

        public bool NeedDesaturatedIcon()
        {
            return IsEmptyLevel();
        }

        public bool IsUnique()
        {
            // Only relics can be unique; the short-circuit && means talents return false without
            // calling AsRelic.
            return _itemData.IsRelic() && _itemData.AsRelic().GetSlotType() == SlotType.UNIQUE;
        }

        public bool IsActive()
        {
            return _itemData.IsActiveBattleTalent();
        }

        public bool IsEmptyLevel()
        {
            return _itemData.GetCurrentLevel() == 0;
        }

        public bool CanClick()
        {
            return _onSlotClickDelegate != null;
        }
        
        /// <summary>
        /// Invokes the delegate without a null check; CanClick reports whether one was given.
        /// </summary>
        public void OnClick()
        {
            _onSlotClickDelegate(_itemData.GetId());
        }

        public bool IsHeroSlot()
        {
            return true;
        }

        public Color GetBackgroundColor()
        {
            // Friendly slots stay light blue at every level, while enemy slots are red once
            // levelled and dark blue at level 0. For example, an enemy item at level 0 fails the
            // first check and matches the second, so it gets dark blue.
            string color = HeroGuiHelper.lightBlue;
            if (!IsEmptyLevel() && !_isFriendly)
            {
                color = HeroGuiHelper.redColor;
            }
            else if (IsEmptyLevel() && !_isFriendly)
            {
                color = HeroGuiHelper.darkBlue;
            }

            return color.HexToColor();
        }

        public bool CanDrag()
        {
            // Level 0 items stay fixed even in mutable mode, and read-only mode never allows
            // dragging.
            return !IsEmptyLevel() && _isMutable;
        }

        public override string ToString()
        {
            return "HeroSkillUsableSlotData slotId: " + _itemData.GetId();
        }
    }
}
