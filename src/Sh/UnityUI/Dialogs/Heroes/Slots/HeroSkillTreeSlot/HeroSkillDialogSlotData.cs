/*
 * Read-only skill tree slot data for an item, used in a dialog: the slot can never be clicked or
 * dragged, has no plus icon, and always shows the icon, desaturated while the item's level is 0.
 * The friendliness flag only decides the background colour, and only once the item has a level.
 */
using Sh.Heroes.SkillTree;
using static Sh.Settings.Hero.Types;
using Sh.UI;
using UnityEngine;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;

namespace Sh.UnityUI.Dialogs.Heroes.Slots.HeroSkillTreeSlot
{
    public class HeroSkillDialogSlotData : IHeroSkillTreeData
    {
        private readonly IHeroConstellationItem _itemData;
        private readonly bool _isFriendly;

        public HeroSkillDialogSlotData(IHeroConstellationItem itemData, bool isFriendly)
        {
            _itemData = itemData;
            _isFriendly = isFriendly;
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

        /// <summary>
        /// Unique only for relics whose slot type is UNIQUE; talents never count as unique.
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
        }

        /// <summary>
        /// At level 0 the empty-level blue is used regardless of side; otherwise friendly items are
        /// light blue and the rest red.
        /// </summary>
        public Color GetBackgroundColor()
        {
            if (IsEmptyLevel())
            {
                return HeroGuiHelper.emptyLevelSlotBlue.HexToColor();
            }

            return _isFriendly
                ? HeroGuiHelper.lightBlue.HexToColor()
                : HeroGuiHelper.redColor.HexToColor();
        }

        public bool CanDrag()
        {
            return false;
        }

        public override string ToString()
        {
            return "HeroSkillDialogSlotData slotId: " + _itemData.GetId();
        }

        public bool CanClick()
        {
            return false;
        }
    }
}
