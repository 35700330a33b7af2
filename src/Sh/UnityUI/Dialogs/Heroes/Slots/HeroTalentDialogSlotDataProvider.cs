/*
 * Slot provider for an item shown in a talent dialog. It is never clickable, never shows an
 * upgrade mark and always uses the big icon layout. It shows progress only once the item has a
 * level, and it forwards the item's level changes as Changed until Dispose removes the handler.
 */
using System;
using Sh.Heroes.SkillTree;
using Sh.UI.Helpers;
using Sh.UnityUI.Dialogs.Heroes.HeroMainDialog;
using Sh.Utils.Log;

namespace Sh.UnityUI.Dialogs.Heroes.Slots
{
    public class HeroTalentDialogSlotDataProvider : HeroConstellationMapItemSlot.IDataProvider
    {
        private readonly IHeroConstellationItem _item;

        public HeroTalentDialogSlotDataProvider(IHeroConstellationItem item)
        {
            _item = item;
            _item.LevelChanged += CallChangedEvent;
        }
        public event Action Changed;

        private void CallChangedEvent()
        {
            Changed?.Invoke();
        }
        
        public IIconApplier GetIconApplier()
        {
            return _item.GetIconApplier();
        }

        public void Dispose()
        {
            _item.LevelChanged -= CallChangedEvent;
        }

        /// <summary>
        /// The slot disables its button and ignores clicks, so OnClick here only logs an error if
        /// reached.
        /// </summary>
        public bool IsClickable()
        {
            return false;
        }
        
        public void OnClick()
        {
            Logger.Error("HeroConstellationInfoDialogSlotDataProvider.OnClick should not be called");
        }

        public bool ShouldShowCanUpgradeMark()
        {
            return false;
        }

        public bool ShouldShowProgress()
        {
            return _item.GetCurrentLevel() > 0;
        }

        public float GetProgress()
        {
            return _item.GetLevelProgress();
        }

        public HeroGuiHelper.IconType GetIconType()
        {
            // A talent at level 0 or below gets Transparent; relics and levelled talents get
            // Default.
            return !_item.IsRelic() && _item.GetCurrentLevel() <= 0 ? HeroGuiHelper.IconType.Transparent : HeroGuiHelper.IconType.Default;
        }

        public bool HasBigIconAndProgressBar()
        {
            // Every item uses the relic scale and a relic or unique-relic position for the upgrade
            // mark, even talents.
            return true;
        }

        public bool HasUniqueProgressBarImage()
        {
            return _item.IsActiveBattleTalent();
        }
    }
}
